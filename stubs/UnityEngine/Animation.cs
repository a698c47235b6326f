// Stand-in for the Unity engine's legacy Animation: one clip plays at a time, one second long;
// Play does not rewind the clip that is already playing, and a clip stays playing past its end
// until another plays. PlayQueued starts its clip once the current one has ended.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        [NonSerialized]
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        [NonSerialized]
        string current;

        [NonSerialized]
        string queued;

        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s))
                {
                    s = new AnimationState();
                    states[name] = s;
                }
                return s;
            }
        }

        public bool Play(string animation)
        {
            queued = null;
            if (current != animation)
            {
                current = animation;
                this[animation].normalizedTime = 0;
            }
            return true;
        }

        public void PlayQueued(string animation)
        {
            if (current == animation)
            {
                return;
            }
            queued = animation;
            if (current == null || this[current].normalizedTime >= 1)
            {
                Play(animation);
            }
        }

        public bool IsPlaying(string name) => current == name;

        internal void Advance(float deltaTime)
        {
            if (current == null)
            {
                return;
            }
            this[current].normalizedTime += deltaTime;
            if (queued != null && this[current].normalizedTime >= 1)
            {
                Play(queued);
            }
        }
    }
}
