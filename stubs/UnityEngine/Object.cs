// Stand-in for the Unity engine's Object: names, copies, destruction and the engine's rule that a
// destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";

        [NonSerialized]
        internal bool destroyed;

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        static bool IsNull(Object o) => o is null || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;

        public override int GetHashCode() => base.GetHashCode();

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go)
            {
                return (T)(Object)GameObject.CloneTree(go);
            }
            Component c = (Component)(Object)original;
            GameObject copy = GameObject.CloneTree(c.gameObject);
            return (T)(Object)copy.components[c.gameObject.components.IndexOf(c)];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Awake and OnEnable of the copy run before position and rotation are set here, while
            // in Unity they already see the given position and rotation.
            T copy = Instantiate(original);
            Transform t = copy is GameObject go ? go.transform : ((Component)(Object)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        /// <summary>
        /// Destruction happens at once here, while Unity's Destroy waits until the end of the
        /// current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            if (obj is GameObject go)
            {
                go.DestroyTree();
            }
            else if (obj is Component c)
            {
                c.gameObject.RemoveComponent(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (go is T found)
                {
                    return found;
                }
                foreach (Component c in go.components)
                {
                    if (c is T t)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    found.AddRange(go.components.OfType<T>());
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Copies what the engine would serialize: public fields of the game's types, every field of
        /// the engine's own, with references inside the copied tree pointed at the copies.
        /// </summary>
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only public fields of game types are copied, while Unity also copies private
                    // fields marked with SerializeField.
                    if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || !(f.IsPublic || engineType))
                    {
                        continue;
                    }
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.TryGetValue(o, out Object copy))
            {
                return copy;
            }
            // Arrays and plain serializable class instances are returned as the same reference and
            // shared with the original here, while Unity copies them by value.
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList newList = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    newList.Add(Remap(item, map));
                }
                return newList;
            }
            return value;
        }
    }
}
