// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the lifecycle (Awake, OnEnable,
// Start, Update..., OnDisable, OnDestroy) is driven by Engine; coroutines and Invoke live here.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject m_GameObject;

        protected Component() { m_GameObject = GameObject.s_Constructing; }

        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject?.transform;
        public override string name { get => m_GameObject?.name; set { if (m_GameObject is object) m_GameObject.name = value; } }
        public string tag { get => m_GameObject?.tag; set => m_GameObject.tag = value; }

        public Component GetComponent(Type type) => m_GameObject.GetComponent(type);
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public Component GetComponent(string type) => m_GameObject.GetComponent(type);
        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
        public Component[] GetComponents(Type type) => m_GameObject.GetComponents(type);
        public T GetComponentInChildren<T>() => m_GameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => m_GameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
        public bool CompareTag(string tag) => m_GameObject.CompareTag(tag);

        public void SendMessage(string methodName) => m_GameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => m_GameObject.SendMessage(methodName, value);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => m_GameObject.SendMessage(methodName, value, options);
        public void BroadcastMessage(string methodName) => m_GameObject.BroadcastMessage(methodName);
        public void BroadcastMessage(string methodName, object parameter) => m_GameObject.BroadcastMessage(methodName, parameter);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => m_GameObject.BroadcastMessage(methodName, parameter, options);
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;
        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; (this as MonoBehaviour)?.Refresh(); }
        }
        public bool isActiveAndEnabled => m_Enabled && !m_Destroyed && m_GameObject is object && m_GameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool m_Awoken, m_OnEnableCalled, m_Started;
        public bool useGUILayout { get; set; } = true;

        /// <summary>Awake on first being active in the hierarchy, then OnEnable/OnDisable as the state turns.</summary>
        internal void Refresh()
        {
            if (m_Destroyed || m_GameObject is null) return;
            bool active = m_GameObject.activeInHierarchy;
            if (active && !m_Awoken) { m_Awoken = true; Engine.Message(this, "Awake"); }
            bool want = enabled && !m_Destroyed && m_GameObject.activeInHierarchy;
            if (want && !m_OnEnableCalled) { m_OnEnableCalled = true; Engine.Message(this, "OnEnable"); }
            else if (!want && m_OnEnableCalled) { m_OnEnableCalled = false; Engine.Message(this, "OnDisable"); }
            if (!m_GameObject.activeInHierarchy) Engine.StopCoroutines(this, null);
        }

        public static void print(object message) => Debug.Log(message);

        // ---- coroutines ----
        /// <summary>Runs the routine to its first yield now; the rest as Engine.Frame resumes it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (m_GameObject is object && !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Engine.StartCoroutine(this, routine);
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value) =>
            Engine.Call(this, methodName, value, out _) is IEnumerator e ? StartCoroutine(e) : null;
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, routine);
        public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(this, routine);
        public void StopCoroutine(string methodName) => Engine.StopCoroutines(this, methodName);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, null);

        // ---- Invoke ----
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public bool IsInvoking() => Engine.IsInvoking(this, null);
        public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);
    }
}
