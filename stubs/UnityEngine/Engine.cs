// Stand-in for Unity's player loop: the host calls Engine.Frame() (or Run) and this runs the
// lifecycle messages, coroutines, Invoke timers, the Destroy queue and scene loads; Time advances
// by a fixed step. Also the inspector's links: null GameObject/Component fields of a game script
// get a child named after the field when the script is added (a game-script type links the
// instance on the nearest parent, else the one that exists).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>Game seconds per frame.</summary>
        public static float FixedStep = 1f / 30f;
        /// <summary>Called with the scene name when the code loads a scene; builds its root objects.</summary>
        public static Action<string> SceneBuilder;
        /// <summary>Set by Application.Quit (and the activity's RestartGame).</summary>
        public static bool QuitRequested;
        /// <summary>Set by the activity's RestartGame: the process ends without OnApplicationQuit.</summary>
        public static bool Restarting;
        /// <summary>Exceptions thrown by game code inside messages, coroutines and Invoke (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<(Object obj, float time)> destroyQueue = new List<(Object, float)>();
        static readonly List<Action> posted = new List<Action>();
        static string pendingScene;

        public static IEnumerable<GameObject> Roots => roots.Where(r => !r.m_Destroyed).ToArray();

        internal static IEnumerable<Component> AllComponents() =>
            roots.ToArray().SelectMany(r => r.GetComponentsInChildren<Component>(true));

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = FixedStep;
            Time.unscaledTime += FixedStep;
            Time.deltaTime = FixedStep * Time.timeScale;
            Time.time += Time.deltaTime;

            var now = posted.ToArray(); posted.Clear();
            foreach (var a in now) Guard(a);

            foreach (var b in behaviours.ToArray())
                if (!b.m_Started && b.isActiveAndEnabled) { b.m_Started = true; Message(b, "Start"); }
            Each("FixedUpdate");
            Each("Update");
            ResumeCoroutines(false);
            Each("LateUpdate");
            RunInvokes();
            ResumeCoroutines(true);

            foreach (var d in destroyQueue.Where(d => d.time <= Time.time).ToArray())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.obj);
            }
            if (pendingScene != null)
            {
                var scene = pendingScene; pendingScene = null;
                foreach (var r in roots.ToArray()) if (!r.m_DontDestroy) DestroyNow(r);
                SceneManagement.SceneManager.activeName = scene;
                Time.timeSinceLevelLoad = 0;
                if (SceneBuilder != null) SceneBuilder(scene); else Debug.LogWarning("No SceneBuilder for scene " + scene);
            }
            Time.timeSinceLevelLoad += Time.deltaTime;
        }

        /// <summary>Runs frames until this many seconds of game time have passed.</summary>
        public static void Run(float seconds)
        {
            int n = Math.Max(1, (int)Math.Ceiling(seconds / FixedStep - 1e-4));
            for (int i = 0; i < n; i++) Frame();
        }

        /// <summary>Destroys every object (no messages), clears coroutines, Invokes, pending loads; Time back to 0.</summary>
        public static void Reset()
        {
            foreach (var r in roots.ToArray())
                foreach (var t in r.GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.m_Destroyed = true;
                    foreach (var c in t.gameObject.components) c.m_Destroyed = true;
                }
            roots.Clear(); behaviours.Clear(); destroyQueue.Clear(); posted.Clear();
            coroutines.Clear(); invokes.Clear(); pendingScene = null; QuitRequested = Restarting = false;
            Exceptions.Clear(); Resources.cache.Clear();
            Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = Time.timeSinceLevelLoad = 0;
            Time.frameCount = 0; Time.timeScale = 1;
        }

        internal static void LoadScene(string name) => pendingScene = name;
        /// <summary>Runs the action at the start of the next frame (answers from the device's side).</summary>
        internal static void Post(Action a) => posted.Add(a);

        static void Each(string message)
        {
            foreach (var b in behaviours.ToArray())
                if (b.m_Started && b.isActiveAndEnabled) Message(b, message);
        }

        internal static void Guard(Action a)
        {
            try { a(); }
            catch (Exception e) { Report(e); }
        }
        static void Report(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        // ---- messages by reflection ----
        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        static MethodInfo[] Methods(Type type, string name)
        {
            if (methodCache.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
            return methodCache[(type, name)] = list.ToArray();
        }

        /// <summary>Calls the named method (no parameter, or one taking the argument); returns what it returned.</summary>
        internal static object Call(MonoBehaviour b, string name, object arg, out bool found)
        {
            var ms = Methods(b.GetType(), name);
            var m = ms.FirstOrDefault(x => x.GetParameters().Length == (arg == null ? 0 : 1)
                        && (arg == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(arg)))
                    ?? ms.FirstOrDefault(x => x.GetParameters().Length == 1 && arg == null)
                    ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
            found = m != null;
            if (m == null) return null;
            object result = null;
            Guard(() => result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }));
            return result;
        }

        /// <summary>A lifecycle message or SendMessage: a method that returns IEnumerator runs as a coroutine.</summary>
        internal static object Send(MonoBehaviour b, string name, object arg) => Send(b, name, arg, out _);

        /// <summary>As Send, active or not (a button's link in the host); found: whether b has the method.</summary>
        public static object Send(MonoBehaviour b, string name, object arg, out bool found)
        {
            var r = Call(b, name, arg, out found);
            if (r is IEnumerator e && !b.m_Destroyed) b.StartCoroutine(e);
            return r;
        }
        internal static void Message(MonoBehaviour b, string name)
        {
            if (Methods(b.GetType(), name).Any(m => m.GetParameters().Length == 0)) Send(b, name, null);
        }

        // ---- activity changes ----
        internal static void RefreshTree(GameObject go)
        {
            foreach (var c in go.components.ToArray()) (c as MonoBehaviour)?.Refresh();
            foreach (var child in go.transform.children.ToArray()) RefreshTree(child.gameObject);
        }

        // ---- destroy ----
        internal static void QueueDestroy(Object obj, float t)
        {
            if (obj is null) return;
            destroyQueue.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var c in go.components.ToArray()) DestroyComponent(c);
                foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                go.transform.Detach();
                go.m_Destroyed = true;
            }
            else if (obj is Transform tr) DestroyNow(tr.gameObject);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.gameObject?.components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb)
            {
                if (mb.m_OnEnableCalled) { mb.m_OnEnableCalled = false; Message(mb, "OnDisable"); }
                StopCoroutines(mb, null);
                CancelInvoke(mb, null);
                if (mb.m_Awoken) Message(mb, "OnDestroy");
                behaviours.Remove(mb);
            }
            c.m_Destroyed = true;
        }

        // ---- the inspector's links ----
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
        internal static FieldInfo[] InstanceFields(Type type)
        {
            if (fieldCache.TryGetValue(type, out var f)) return f;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            return fieldCache[type] = list.ToArray();
        }

        static readonly HashSet<Type> filling = new HashSet<Type>();

        /// <summary>
        /// Public or [SerializeField] fields of a game script whose type is GameObject or a Component
        /// type and that are null get a child named after the field. A field of a game script type
        /// links the instance that exists already (on this object or above, else the one object that
        /// has it), as a scene's link to its one manager does; only if there is none is it added to the child. Stand-in
        /// types (NGUI etc.) are not filled.
        /// </summary>
        internal static void FillFields(Component c)
        {
            var type = c.GetType();
            if (type.Assembly == typeof(Engine).Assembly || !filling.Add(type)) return;
            try
            {
                foreach (var f in InstanceFields(type))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
                    var ft = f.FieldType;
                    if (ft != typeof(GameObject) && !typeof(Component).IsAssignableFrom(ft)) continue;
                    if (f.GetValue(c) is Object o && o) continue;
                    if (ft.Assembly != typeof(Engine).Assembly && typeof(Component).IsAssignableFrom(ft))
                    {
                        var existing = Existing(c.transform, ft);
                        if (existing != null) { f.SetValue(c, existing); continue; }
                    }
                    if (ft != typeof(GameObject) && ft != typeof(Transform) && !GameObject.Addable(ft)) continue;
                    var child = c.transform.Find(f.Name);
                    f.SetValue(c, ft == typeof(GameObject) ? (object)child.gameObject
                                 : ft == typeof(Transform) ? child : child.gameObject.GetComponent(ft));
                }
            }
            finally { filling.Remove(type); }
        }

        static Component Existing(Transform from, Type type)
        {
            for (var t = from; t is object; t = t.parent)
                foreach (var c in t.gameObject.components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            var all = behaviours.Where(b => type.IsInstanceOfType(b) && !b.m_Destroyed && !b.gameObject.m_IsAsset).Take(2).ToArray();
            return all.Length == 1 ? all[0] : null;
        }
    }
}
