// Stand-in for Unity's player loop: the host (example/, tests) drives frames with Engine.Tick.
// Not Unity's code: Start before the first Update, Update and OnGUI each frame, Invoke and coroutines,
// and await continuations brought back to the loop thread, as the scripts expect of Unity.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));
            /// <summary>
            /// Send only queues the callback and returns at once, so the caller does not wait for
            /// it to run as SynchronizationContext.Send does; the callback runs at the next Drain.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));
        }

        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly List<(float at, Action action)> timers = new List<(float, Action)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly LoopContext context = new LoopContext();
        internal static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>Runs the action on the loop after delay seconds of engine time.</summary>
        public static void Schedule(float delay, Action action) => timers.Add((Time.time + delay, action));

        internal static Coroutine Start(IEnumerator routine, MonoBehaviour owner)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        /// <summary>Unloads the scene and drops pending timers and coroutines, as loading a new scene does.</summary>
        public static void Reset()
        {
            foreach (var go in scene.ToArray()) Object.Destroy(go);
            timers.Clear();
            coroutines.Clear();
            posted.Clear();
        }

        /// <summary>Runs one frame of dt seconds.</summary>
        public static void Tick(float dt = 0.02f)
        {
            SynchronizationContext.SetSynchronizationContext(context);
            Time.deltaTime = dt;
            Time.time += dt;
            Drain();
            foreach (var t in timers.FindAll(t => t.at <= Time.time))
            {
                timers.Remove(t);
                Safe(t.action);
            }
            foreach (var c in coroutines.ToArray()) Step(c);
            coroutines.RemoveAll(c => c.done);
            var live = new List<MonoBehaviour>();
            foreach (var go in scene.ToArray())
                if (go.activeInHierarchy)
                    foreach (var comp in go.components.ToArray())
                        if (comp is MonoBehaviour mb && mb.enabled) live.Add(mb);
            foreach (var mb in live)
                if (!mb.started) { mb.started = true; mb.Send("Start"); }
            foreach (var mb in live) mb.Send("Update");
            // OnGUI is called once per frame here, while Unity calls it once for each GUI event,
            // often several times a frame.
            foreach (var mb in live) mb.Send("OnGUI");
            Drain();
        }

        /// <summary>Sends a message to every active component that has the method, as Unity does for OnApplicationFocus.</summary>
        public static void Broadcast(string method, params object[] args)
        {
            foreach (var go in scene.ToArray())
                if (go.activeInHierarchy)
                    foreach (var comp in go.components.ToArray())
                        if (comp is MonoBehaviour mb) mb.Send(method, args);
        }

        static void Drain()
        {
            while (posted.TryDequeue(out var a)) Safe(a);
        }

        internal static void Safe(Action a)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static void Step(Coroutine c)
        {
            if (c.done) return;
            // Only a destroyed owner ends the coroutine here; Unity also stops a behaviour's
            // coroutines when its GameObject is deactivated.
            if (c.owner != null && !c.owner) { c.done = true; return; }
            if (c.waitUntil > Time.time) return;
            if (c.waitOp != null && !c.waitOp.isDone) return;
            if (c.waitFor != null && !c.waitFor.done) return;
            c.waitOp = null; c.waitFor = null;
            while (c.stack.Count > 0)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; return; }
                if (!more) { c.stack.Pop(); continue; }
                switch (top.Current)
                {
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    case WaitForSeconds w: c.waitUntil = Time.time + w.seconds; return;
                    case AsyncOperation op: if (!op.isDone) { c.waitOp = op; return; } continue;
                    case Coroutine other: if (!other.done) { c.waitFor = other; return; } continue;
                    default: return;
                }
            }
            c.done = true;
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal bool done;
        internal float waitUntil;
        internal AsyncOperation waitOp;
        internal Coroutine waitFor;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        public virtual bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }
}
