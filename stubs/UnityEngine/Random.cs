// Stand-in for the Unity engine's Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);

        /// <summary>A float from min to max.</summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }
}
