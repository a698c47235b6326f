// Stand-in for the Unity engine's Material: its colour.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);

        internal Material()
        {
        }

        public Material(Material source)
        {
            color = source.color;
        }
    }
}
