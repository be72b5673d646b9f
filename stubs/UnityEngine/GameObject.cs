// Stand-in for UnityEngine.GameObject. Find creates what is missing along the path, GetComponent<T>
// adds a missing T, so that what the code looks up in its (absent) scenes exists.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool m_ActiveSelf = true;
        [NonSerialized] internal bool m_DontDestroy;
        [NonSerialized] internal bool m_IsAsset;   // a prefab or asset from Resources.Load: not in the scene, never woken
        [ThreadStatic] internal static GameObject s_Constructing;

        public Transform transform { get; }
        public GameObject gameObject => this;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_IsAsset = asset;
            transform = (Transform)AddComponentRaw(typeof(Transform));
            if (!asset) Engine.roots.Add(this);
        }

        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy
        {
            get
            {
                for (var t = transform; t is object; t = t.parent)
                    if (!t.gameObject.m_ActiveSelf || t.gameObject.m_IsAsset || t.gameObject.m_Destroyed) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            Engine.RefreshTree(this);
        }

        // ---- components ----
        internal Component AddComponentRaw(Type type)
        {
            var outer = s_Constructing;
            s_Constructing = this;
            try
            {
                var c = (Component)Activator.CreateInstance(type, true);
                if (c.m_GameObject is null) c.m_GameObject = this;
                components.Add(c);
                if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
                return c;
            }
            finally { s_Constructing = outer; }
        }

        public Component AddComponent(Type type)
        {
            var c = AddComponentRaw(type);
            if (!m_IsAsset) Engine.FillFields(c);
            if (c is MonoBehaviour mb) mb.Refresh();
            return c;
        }
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal static bool Addable(Type t) =>
            typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform)
            && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);

        /// <summary>The component of this type; a missing one is added (its Awake runs when active).</summary>
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            // A missing component that can be added is created and returned here, while Unity
            // returns null when the object has no component of that type.
            return Addable(type) && !m_Destroyed ? AddComponent(type) : null;
        }
        public T GetComponent<T>() => GetComponent(typeof(T)) is T t ? t : default;
        public Component GetComponent(string type) =>
            components.FirstOrDefault(c => c.GetType().Name == type && !c.m_Destroyed);

        public T[] GetComponents<T>() => components.Where(c => !c.m_Destroyed).OfType<T>().ToArray();
        public Component[] GetComponents(Type type) => components.Where(c => !c.m_Destroyed && type.IsInstanceOfType(c)).ToArray();

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(transform, includeInactive, list);
            return list.ToArray();
        }
        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            list.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t) Collect(child, includeInactive, list);
        }
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(false).FirstOrDefault();
        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t is object; t = t.parent)
                foreach (var c in t.gameObject.GetComponents<T>()) return c;
            return default;
        }

        // ---- messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        /// <summary>Calls the method on each MonoBehaviour of this object, public or not; no receiver: nothing happens.</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // The options argument is ignored, so RequireReceiver raises no error when no
            // component has the method, unlike Unity, which logs one.
            if (!activeInHierarchy) return;
            foreach (var mb in GetComponents<MonoBehaviour>()) Engine.Send(mb, methodName, value);
        }
        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            foreach (var mb in GetComponentsInChildren<MonoBehaviour>(false)) Engine.Send(mb, methodName, parameter);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (var t = transform; t is object; t = t.parent) t.gameObject.SendMessage(methodName, value, options);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// The object at PATH from a scene root ("UI Root/Camera/page_field"), created (empty, active)
        /// where missing. A bare name is a root, else any active object of that name, else a new root.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Unity's Find returns null when nothing matches, while this builds whatever is
            // missing.
            var parts = name.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            var root = Engine.roots.FirstOrDefault(r => !r.m_Destroyed && r.name == parts[0]);
            if (root is null && parts.Length == 1)
                root = Engine.roots.SelectMany(r => r.GetComponentsInChildren<Transform>(false))
                    .Select(t => t.gameObject).FirstOrDefault(g => g.name == parts[0]);
            if (root is null) root = new GameObject(parts[0]);
            return parts.Length == 1 ? root : root.transform.Find(string.Join("/", parts.Skip(1))).gameObject;
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
        /// <summary>
        /// An undefined tag gives an empty array here, while Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.roots.SelectMany(r => r.GetComponentsInChildren<Transform>(false)).Select(t => t.gameObject).Where(g => g.tag == tag).ToArray();
        /// <summary>
        /// Only an empty object named after the type is made, without the mesh, renderer and
        /// collider that Unity adds.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type) => new GameObject(type.ToString());
    }
}
