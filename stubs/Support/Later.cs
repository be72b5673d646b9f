// Shared by the library stand-ins (Tapjoy, TnkAd, IGAWorks, Google Play Games): a native SDK
// answers on a later frame, by a message to a GameObject. Later.Run queues a callback for the
// next frame; a DontDestroyOnLoad object "[sdk callbacks]" runs the queue from its Update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace StubSupport
{
    internal static class Later
    {
        static readonly List<Action> queue = new List<Action>();
        static LaterRunner runner;

        public static void Run(Action action)
        {
            if (runner == null)
            {
                // None yet, or the world was reset: what was queued for it is dropped.
                queue.Clear();
                GameObject go = new GameObject("[sdk callbacks]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<LaterRunner>();
            }
            queue.Add(action);
        }

        internal static void RunQueued()
        {
            if (queue.Count == 0) return;
            Action[] now = queue.ToArray();
            queue.Clear();
            foreach (Action a in now) a();
        }
    }

    internal class LaterRunner : MonoBehaviour
    {
        void Update()
        {
            Later.RunQueued();
        }
    }
}
