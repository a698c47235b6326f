// Stand-in for the Unity engine's AudioSource: there is no sound device, so Play only marks it as
// playing.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        [NonSerialized]
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }
}
