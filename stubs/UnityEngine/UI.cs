// Stand-in for the UnityEngine.UI and UnityEngine.EventSystems namespaces: src/ imports them but
// uses nothing from them.
namespace UnityEngine.UI
{
    internal sealed class Placeholder { }
}

namespace UnityEngine.EventSystems
{
    internal sealed class Placeholder { }
}
