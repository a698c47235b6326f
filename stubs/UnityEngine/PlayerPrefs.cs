// Stand-in for the Unity engine's PlayerPrefs: saved ints, kept for the life of the process.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;

        public static void SetInt(string key, int value) => ints[key] = value;
    }
}
