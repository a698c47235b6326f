// Stand-in for the Unity engine's UI Slider: the value it shows.
namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}
