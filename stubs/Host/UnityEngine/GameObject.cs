// Stand-in for UnityEngine.GameObject: a named object holding components. The scene is the list of
// live objects; an object made outside it is an asset (a prefab from a bundle), where no Awake runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal static readonly List<GameObject> s_scene = new();
        internal readonly List<Component> m_components = new();
        internal bool m_inScene;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene) {
            this.name = name;
            AddComponent<Transform>();
            if (inScene) {
                m_inScene = true;
                s_scene.Add(this);
            }
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type) {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true)) {
                if (GetComponent(required.m_Type0) == null) {
                    AddComponent(required.m_Type0);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            m_components.Add(component);
            if (m_inScene && activeSelf) {
                component.Awaken();
            }
            return component;
        }

        public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => m_components.FirstOrDefault(type.IsInstanceOfType);

        /// <summary>
        /// Activating an object in the scene runs Awake on the components that have not awoken yet.
        /// </summary>
        public void SetActive(bool value) {
            activeSelf = value;
            if (value && m_inScene) {
                foreach (Component component in m_components.ToArray()) {
                    component.Awaken();
                }
            }
        }
    }
}
