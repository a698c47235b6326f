// Stand-in for the Unity engine's PointerEventData: where the pointer is on the screen.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position;
    }
}
