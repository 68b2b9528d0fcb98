// Stand-in for UnityEngine.Object: the base of every engine object, with Instantiate, Destroy and
// FindObjectsOfType. A destroyed object compares equal to null, as in the engine.
using System.Linq;
using System.Reflection;

namespace UnityEngine {
#pragma warning disable CS0660, CS0661 // identity stays the hash and Equals, as with the engine's objects
    public class Object {
        private static readonly MethodInfo s_memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal bool m_destroyed;

        public string name { get; set; }

        public static bool operator ==(Object a, Object b) {
            return ReferenceEquals(a, b) || (a is null || a.m_destroyed) && (b is null || b.m_destroyed);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// A copy of the object with copies of its components, put in the scene: fields that point into
        /// the original point into the copy, and serializable data (an item's data, say) is copied too.
        /// Awake then runs on the copy. Children are not copied.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject copy = new(original.name + "(Clone)", false);
            copy.m_components.Clear();
            foreach (Component component in original.m_components) {
                var clone = (Component)s_memberwiseClone.Invoke(component, null);
                clone.m_awoken = false;
                copy.m_components.Add(clone);
            }
            foreach (Component clone in copy.m_components) {
                CopyFields(clone, clone.GetType(), original, copy);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.m_inScene = true;
            GameObject.s_scene.Add(copy);
            copy.SetActive(original.activeSelf);
            return copy;
        }

        private static void CopyFields(object target, System.Type type, GameObject original, GameObject copy) {
            for (; type != null && type != typeof(Object); type = type.BaseType) {
                foreach (FieldInfo field in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
                    field.SetValue(target, CopyValue(field.GetValue(target), original, copy));
                }
            }
        }

        private static object CopyValue(object value, GameObject original, GameObject copy) {
            if (ReferenceEquals(value, original)) {
                return copy;
            }
            if (value is Component component && ReferenceEquals(component.gameObject, original)) {
                return copy.m_components[original.m_components.IndexOf(component)];
            }
            if (value == null || value is Object || !value.GetType().IsDefined(typeof(System.SerializableAttribute), false) || value.GetType().Assembly != typeof(Object).Assembly) {
                return value;
            }
            object clone = s_memberwiseClone.Invoke(value, null);
            CopyFields(clone, clone.GetType(), original, copy);
            return clone;
        }

        /// <summary>
        /// Destroys at once (the engine waits for the end of the frame): OnDestroy runs on each awoken
        /// component, and the object leaves the scene.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj is GameObject gameObject) {
                foreach (Component component in gameObject.m_components.ToArray()) {
                    Destroy(component);
                }
                GameObject.s_scene.Remove(gameObject);
            }
            else if (obj is Component component && !component.m_destroyed) {
                if (component.m_awoken) {
                    component.SendMessage("OnDestroy");
                }
                component.gameObject.m_components.Remove(component);
                Time.Forget(component);
            }
            obj.m_destroyed = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object {
            return GameObject.s_scene.Where(o => o.activeSelf).SelectMany(o => o.m_components.OfType<T>()).ToArray();
        }
    }
#pragma warning restore CS0660, CS0661
}
