// Stand-in for the Unity engine's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (gameObject != null && gameObject.activeInHierarchy)
                {
                    Engine.Send(this, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        internal bool awoken;

        internal override void OnCopied(Component source)
        {
            isEnabled = ((Behaviour)source).isEnabled;
        }
    }
}
