// Stand-ins for namespaces that src/ imports but never uses: TsBundle (GLOBAL.InitBase_EN.cs),
// MiniJSON (MyTapjoy.cs, MyTnk.cs), Boomlagoon.JSON (pop_cloud.cs), ArabicSupport (page_field.cs)
// and Assets.Scripts.Common.Util (pop_goldshop.cs). Each holds one placeholder type so the namespace
// exists; nothing of them is called (were it, MiniJSON and Boomlagoon.JSON would hand on to
// System.Text.Json).
namespace TsBundle
{
    internal static class TsBundlePlaceholder { }
}

namespace MiniJSON
{
    internal static class MiniJSONPlaceholder { }
}

namespace Boomlagoon.JSON
{
    internal static class BoomlagoonJSONPlaceholder { }
}

namespace ArabicSupport
{
    internal static class ArabicSupportPlaceholder { }
}

namespace Assets.Scripts.Common.Util
{
    internal static class UtilPlaceholder { }
}
