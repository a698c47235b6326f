// Not an engine API: the host's side of this stand-in. Engine.Step plays one frame as the engine
// would (Start, FixedUpdate, Update, coroutines, animation time); Engine.Clear empties the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Plays one frame of the given length.</summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            List<MonoBehaviour> scripts = GameObject.all.Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour s in scripts.Where(s => Live(s) && !s.started).ToList())
            {
                s.started = true;
                Send(s, "Start");
            }
            // Calls FixedUpdate exactly once per Step, whatever deltaTime is, while Unity runs it
            // on a fixed timestep zero or more times per frame; LateUpdate is never sent here,
            // while Unity calls it after Update.
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour s in scripts.Where(s => s.started))
                {
                    if (Live(s))
                    {
                        Send(s, message);
                    }
                }
            }
            foreach (MonoBehaviour s in scripts)
            {
                foreach (Coroutine c in s.coroutines.ToArray())
                {
                    if (!s.destroyed && s.gameObject.activeInHierarchy && s.coroutines.Contains(c))
                    {
                        c.Resume();
                    }
                }
                s.coroutines.RemoveAll(c => c.done);
            }
            foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy).ToList())
            {
                g.GetComponent<Animator>()?.Advance(deltaTime);
                g.GetComponent<Animation>()?.Advance(deltaTime);
            }
            Input.EndFrame();
        }

        /// <summary>Destroys every object and sets the clock, keys and loaded resources back.</summary>
        public static void Clear()
        {
            DestroyAll();
            Time.time = 0;
            Time.deltaTime = 0;
            Input.Clear();
            Resources.Clear();
        }

        internal static void DestroyAll()
        {
            foreach (GameObject g in GameObject.all.ToList())
            {
                Object.Destroy(g);
            }
        }

        static bool Live(MonoBehaviour s) => !s.destroyed && s.enabled && s.gameObject.activeInHierarchy;

        internal static void Wake(Component c)
        {
            if (c is Behaviour b)
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Send(c, "Awake");
                }
                if (b.enabled && !b.destroyed && c.gameObject.activeInHierarchy)
                {
                    Send(c, "OnEnable");
                }
            }
        }

        internal static void Send(Component c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m != null && m.GetParameters().Length == 0)
            {
                Invoke(m, c, null);
            }
        }

        internal static void Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // The exception is rethrown and ends the frame here, while Unity logs an exception
                // thrown by a script callback and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            }
            methods[(type, name)] = found;
            return found;
        }
    }
}
