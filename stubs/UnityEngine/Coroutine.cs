// Stand-in for the Unity engine's Coroutine: a routine that resumes frame by frame and waits on
// WaitForSeconds in game time, or on a nested routine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        float resumeAt;

        internal Coroutine(IEnumerator routine)
        {
            routines.Push(routine);
        }

        internal bool done => routines.Count == 0;

        internal void Resume()
        {
            if (Time.time + 1e-4f < resumeAt)
            {
                return;
            }
            while (routines.Count > 0)
            {
                IEnumerator top = routines.Peek();
                if (!top.MoveNext())
                {
                    routines.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    routines.Push(nested);
                    continue;
                }
                if (top.Current is WaitForSeconds wait)
                {
                    resumeAt = Time.time + wait.seconds;
                }
                return;
            }
        }
    }
}
