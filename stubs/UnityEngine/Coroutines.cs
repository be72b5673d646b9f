// Stand-in for Unity's coroutines (StartCoroutine, yield instructions) and Invoke timers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingOn;
        internal int waitFrame;
        internal float resumeAt;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// Falls to the default case in Ready, so it resumes on the next frame after Update, not after
    /// FixedUpdate as in Unity.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        /// <summary>
        /// Measured on Time.unscaledTime, the engine's stepped clock, where Unity counts real
        /// seconds.
        /// </summary>
        public WaitForSecondsRealtime(float time) { until = Time.unscaledTime + time; }
        public override bool keepWaiting => Time.unscaledTime < until;
    }

    public static partial class Engine
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            var co = new Coroutine { owner = owner, routine = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        /// <summary>Runs the coroutine to its next wait (nested IEnumerators run at once, as in Unity).</summary>
        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; break; }
                var top = co.stack.Peek();
                bool moved = false;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Report(e); co.done = true; break; }
                if (!moved) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.stack.Push(nested); continue; }
                co.waitingOn = y;
                co.waitFrame = Time.frameCount;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                return;
            }
            coroutines.Remove(co);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            switch (co.waitingOn)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds _: return !endOfFrame && Time.frameCount > co.waitFrame && Time.time >= co.resumeAt;
                case Coroutine other: return !endOfFrame && other.done;
                case CustomYieldInstruction c: return !endOfFrame && !c.keepWaiting;
                default: return !endOfFrame && Time.frameCount > co.waitFrame;
            }
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || co.owner.m_Destroyed) continue;
                if (Ready(co, endOfFrame)) Advance(co);
            }
        }

        /// <summary>what: null = all of the owner's; an IEnumerator, a Coroutine, or a method name.</summary>
        internal static void StopCoroutines(MonoBehaviour owner, object what)
        {
            coroutines.RemoveAll(co =>
            {
                if (!ReferenceEquals(co.owner, owner)) return false;
                // Unity's StopCoroutine with a string stops only coroutines started by that method
                // name; here it stops any of the owner's routines whose type name begins with "<"
                // plus the name plus ">".
                if (what != null && !ReferenceEquals(what, co) && !ReferenceEquals(what, co.routine)
                    && !(what is string s && co.routine.GetType().Name.StartsWith("<" + s + ">"))) return false;
                co.done = true;
                return true;
            });
        }

        // ---- Invoke / InvokeRepeating ----
        class Invocation { public MonoBehaviour owner; public string method; public float time, rate; }
        static readonly List<Invocation> invokes = new List<Invocation>();

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) =>
            invokes.Add(new Invocation { owner = owner, method = method, time = Time.time + time, rate = rate });
        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            invokes.Any(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));

        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                if (i.time > Time.time || !invokes.Contains(i)) continue;
                if (i.owner.m_Destroyed) { invokes.Remove(i); continue; }
                if (i.rate > 0) i.time += i.rate; else invokes.Remove(i);
                if (i.owner.isActiveAndEnabled || i.rate <= 0) Send(i.owner, i.method, null);
            }
        }
    }
}
