// Stand-in for the Unity engine's Input: the host holds and lets go of keys with SetKey; a key
// reads as just pressed until the end of the frame it went down in.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        /// <summary>Not an engine API: the host's keyboard.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
            {
                pressed.Add(key);
            }
            if (!down)
            {
                held.Remove(key);
            }
        }

        internal static void EndFrame() => pressed.Clear();

        internal static void Clear()
        {
            held.Clear();
            pressed.Clear();
        }
    }
}
