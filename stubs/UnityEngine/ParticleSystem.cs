// Stand-in for the Unity engine's ParticleSystem: a start rotation and whether it plays.
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float startRotation;

        [NonSerialized]
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }
}
