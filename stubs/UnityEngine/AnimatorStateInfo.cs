// Stand-in for the Unity engine's AnimatorStateInfo: which state plays and how far it has got.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string stateName;

        public float normalizedTime { get; }

        internal AnimatorStateInfo(string stateName, float normalizedTime)
        {
            this.stateName = stateName;
            this.normalizedTime = normalizedTime;
        }

        public bool IsName(string name) => stateName == name;
    }
}
