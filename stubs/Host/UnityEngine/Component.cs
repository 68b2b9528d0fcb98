// Stand-ins for UnityEngine.Component, Transform, Behaviour and MonoBehaviour. The engine's messages
// (Awake, Start, OnDestroy and invoked methods) are found by name, private ones included.
using System.Reflection;

namespace UnityEngine {
    public class Component : Object {
        internal bool m_awoken;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>() {
            for (Transform t = transform; t != null; t = t.parent) {
                T component = t.gameObject.GetComponent<T>();
                if (component != null) {
                    return component;
                }
            }
            return default;
        }

        internal void Awaken() {
            if (m_awoken) {
                return;
            }
            m_awoken = true;
            if (this is MonoBehaviour behaviour) {
                Time.s_starting.Add(behaviour);
            }
            SendMessage("Awake");
        }

        /// <summary>
        /// Invokes only this component's own parameterless method; Unity's SendMessage calls the
        /// method on every MonoBehaviour of the GameObject.
        /// </summary>
        internal void SendMessage(string methodName) => FindMethod(methodName)?.Invoke(this, null);

        internal MethodInfo FindMethod(string methodName) {
            for (System.Type type = GetType(); type != null; type = type.BaseType) {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
                if (method != null) {
                    return method;
                }
            }
            return null;
        }
    }

    public class Transform : Component {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Transform parent { get; set; }
    }

    public class Behaviour : Component {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour {
        /// <summary>
        /// Calls the method after <paramref name="time"/> seconds of the engine clock, then every
        /// <paramref name="repeatRate"/> seconds.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) {
            Time.s_invokes.Add(new Time.Invocation(this, FindMethod(methodName), Time.time + time, repeatRate));
        }
    }
}
