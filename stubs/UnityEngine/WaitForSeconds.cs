// Stand-in for the Unity engine's WaitForSeconds: a coroutine waits this long in game time.
namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
