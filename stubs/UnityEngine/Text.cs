// Stand-in for the Unity engine's UI Text: the string it shows.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
