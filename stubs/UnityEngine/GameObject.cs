// Stand-in for the Unity engine's GameObject: a named, tagged object in the scene with a Transform
// and components, switched on and off with SetActive.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any string is taken as the tag here, while Unity throws when a tag is set that is not
        /// defined in its tag list.
        /// </summary>
        public string tag = "Untagged";

        bool active = true;

        public Transform transform { get; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        /// <summary>
        /// Internal in this stub, while Unity exposes activeInHierarchy as a public property.
        /// </summary>
        internal bool activeInHierarchy => !destroyed && active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)AddComponentQuietly(typeof(T));
            if (activeInHierarchy)
            {
                Engine.Wake(c);
            }
            return c;
        }

        internal Component AddComponentQuietly(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            if (activeInHierarchy && c is Behaviour b && b.enabled)
            {
                Engine.Send(c, "OnDisable");
            }
            Engine.Send(c, "OnDestroy");
            c.destroyed = true;
            components.Remove(c);
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
            {
                Propagate(value);
            }
        }

        /// <summary>Tells this object and the active ones below it that they went on or off.</summary>
        internal void Propagate(bool nowActive)
        {
            ActiveChanged(nowActive);
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.active)
                {
                    child.gameObject.Propagate(nowActive);
                }
            }
        }

        void ActiveChanged(bool nowActive)
        {
            foreach (Component c in components.ToArray())
            {
                if (nowActive)
                {
                    Engine.Wake(c);
                }
                else
                {
                    if (c is Behaviour b && b.enabled)
                    {
                        Engine.Send(c, "OnDisable");
                    }
                    if (c is MonoBehaviour m)
                    {
                        m.coroutines.Clear();
                    }
                }
            }
        }

        /// <summary>Calls the named method, private ones too, on every script of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A name no component answers to is silently ignored here, while Unity's SendMessage
            // logs an error by default when there is no receiver.
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = Engine.FindMethod(c.GetType(), methodName);
                if (m != null)
                {
                    Engine.Invoke(m, c, m.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }

        /// <summary>This object and all below it, parents first.</summary>
        internal List<GameObject> Tree()
        {
            List<GameObject> list = new List<GameObject> { this };
            for (int i = 0; i < list.Count; i++)
            {
                foreach (Transform child in list[i].transform.children)
                {
                    list.Add(child.gameObject);
                }
            }
            return list;
        }

        internal void DestroyTree()
        {
            if (activeInHierarchy)
            {
                Propagate(false);
            }
            transform.AttachTo(null);
            foreach (GameObject go in Tree())
            {
                foreach (Component c in go.components.ToArray())
                {
                    Engine.Send(c, "OnDestroy");
                    c.destroyed = true;
                }
                go.destroyed = true;
                all.Remove(go);
            }
        }

        internal static GameObject CloneTree(GameObject source)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<GameObject> sources = source.Tree();
            foreach (GameObject src in sources)
            {
                GameObject copy = new GameObject(src == source ? src.name + "(Clone)" : src.name) { tag = src.tag, active = false };
                map[src] = copy;
                map[src.transform] = copy.transform;
                foreach (Component c in src.components)
                {
                    if (!(c is Transform))
                    {
                        map[c] = copy.AddComponentQuietly(c.GetType());
                    }
                }
            }
            foreach (GameObject src in sources)
            {
                GameObject copy = (GameObject)map[src];
                if (src != source)
                {
                    copy.transform.AttachTo((Transform)map[src.transform.parent]);
                }
                copy.transform.localPosition = src == source ? src.transform.position : src.transform.localPosition;
                copy.transform.localRotation = src == source ? src.transform.rotation : src.transform.localRotation;
                foreach (Component c in src.components)
                {
                    if (!(c is Transform))
                    {
                        Component cc = (Component)map[c];
                        CopyFields(c, cc, map);
                        cc.OnCopied(c);
                    }
                }
            }
            foreach (GameObject src in sources)
            {
                ((GameObject)map[src]).active = src.active;
            }
            GameObject root = (GameObject)map[source];
            if (root.activeInHierarchy)
            {
                root.Propagate(true);
            }
            return root;
        }
    }
}
