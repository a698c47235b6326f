// Stand-in for the Unity engine's Collider2D: the shape a trigger message reports; the host sends
// OnTriggerEnter2D with SendMessage when two shapes meet.
namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }
}
