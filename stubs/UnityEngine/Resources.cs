// Stand-in for the Unity engine's Resources: Load returns what the host registered under a path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path, Type systemTypeInstance) =>
            assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;

        /// <summary>Not an engine API: the host puts an asset where Load finds it.</summary>
        public static void Register(string path, Object asset) => assets[path] = asset;

        internal static void Clear() => assets.Clear();
    }
}
