// Stand-in for the Unity engine's CircleCollider2D.
namespace UnityEngine
{
    public class CircleCollider2D : Collider2D
    {
    }
}
