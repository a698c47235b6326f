// Stand-in for the Unity engine's Mathf: the one function the scripts call.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Acos(float f) => (float)System.Math.Acos(f);
    }
}
