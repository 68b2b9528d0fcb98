// Stand-in for UnityEngine.Time and for the engine's frame loop. Time.Step is the one stand-in-only
// call: it moves the clock and runs what is due.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public static class Time {
        internal static readonly List<MonoBehaviour> s_starting = new();
        internal static readonly List<Invocation> s_invokes = new();
        internal static readonly ConcurrentQueue<Action> s_mainThread = new();

        public static float time { get; private set; }

        /// <summary>
        /// One engine step: the clock moves on by the given seconds, Start runs on the enabled components
        /// that have not started, each repeating invoke that is due runs once, then the work queued for
        /// the main thread runs.
        /// </summary>
        public static void Step(float seconds) {
            time += seconds;
            foreach (MonoBehaviour behaviour in s_starting.ToArray()) {
                if (behaviour.enabled && behaviour.gameObject.activeSelf) {
                    s_starting.Remove(behaviour);
                    behaviour.SendMessage("Start");
                }
            }
            foreach (Invocation invocation in s_invokes.ToArray()) {
                if (invocation.m_next <= time && !invocation.m_behaviour.m_destroyed && invocation.m_behaviour.gameObject.activeSelf) {
                    invocation.m_next += invocation.m_repeatRate;
                    invocation.m_method.Invoke(invocation.m_behaviour, null);
                }
            }
            while (s_mainThread.TryDequeue(out Action action)) {
                action();
            }
        }

        internal static void Forget(Component component) {
            s_starting.RemoveAll(b => ReferenceEquals(b, component));
            s_invokes.RemoveAll(i => ReferenceEquals(i.m_behaviour, component));
        }

        internal sealed class Invocation {
            public readonly MonoBehaviour m_behaviour;
            public readonly MethodInfo m_method;
            public float m_next;
            public readonly float m_repeatRate;

            public Invocation(MonoBehaviour behaviour, MethodInfo method, float next, float repeatRate) {
                m_behaviour = behaviour;
                m_method = method;
                m_next = next;
                m_repeatRate = repeatRate;
            }
        }
    }
}
