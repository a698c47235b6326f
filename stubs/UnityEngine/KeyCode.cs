// Stand-in for the Unity engine's KeyCode: the keys the scripts read.
namespace UnityEngine
{
    public enum KeyCode
    {
        Space,
        A,
        D,
        S,
        W
    }
}
