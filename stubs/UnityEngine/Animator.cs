// Stand-in for the Unity engine's Animator: named parameters and a current state whose
// normalizedTime Engine.Step advances (one unit a second at speed 1). The host plays the states.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        [NonSerialized]
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        string entryState;
        string state;
        float time;

        public float speed = 1;

        T Get<T>(string name) => parameters.TryGetValue(name, out object v) && v is T t ? t : default;

        public bool GetBool(string name) => Get<bool>(name);
        public void SetBool(string name, bool value) => parameters[name] = value;
        public int GetInteger(string name) => Get<int>(name);
        public void SetInteger(string name, int value) => parameters[name] = value;
        public float GetFloat(string name) => Get<float>(name);
        public void SetFloat(string name, float value) => parameters[name] = value;

        /// <summary>Starts the named state from its beginning; the first one played is the entry state.</summary>
        public void Play(string stateName)
        {
            entryState ??= stateName;
            state = stateName;
            time = 0;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, time);

        internal void Advance(float deltaTime)
        {
            if (enabled)
            {
                time += deltaTime * speed;
            }
        }

        void OnEnable()
        {
            state = entryState;
            time = 0;
        }
    }
}
