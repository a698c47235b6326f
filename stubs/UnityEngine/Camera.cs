// Stand-in for the Unity engine's Camera: a component that touches can be seen through.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
    }
}
