// Stand-in for the Unity engine's SpriteRenderer: a renderer that draws a sprite.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }
}
