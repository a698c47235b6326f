// Stand-in for the Unity engine's Sprite: the outline vertices of a picture, in its own space.
namespace UnityEngine
{
    public class Sprite : Object
    {
        public Vector2[] vertices { get; }

        public Sprite(Vector2[] vertices)
        {
            this.vertices = vertices;
        }
    }
}
