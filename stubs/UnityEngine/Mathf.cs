// Stand-in for the Unity engine's Mathf: the constant and the one function the scripts use.
namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)System.Math.PI;

        public static float Acos(float f) => (float)System.Math.Acos(f);
    }
}
