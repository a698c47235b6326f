// Stand-in for the Unity engine's MonoBehaviour: a script whose lifecycle methods Engine.Step calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs the routine up to its first yield now, then on from frame to frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(routine);
            coroutines.Add(c);
            c.Resume();
            return c;
        }
    }
}
