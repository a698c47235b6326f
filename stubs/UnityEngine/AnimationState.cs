// Stand-in for the Unity engine's AnimationState: how far a legacy clip has played.
namespace UnityEngine
{
    public class AnimationState
    {
        public float normalizedTime;
    }
}
