// Stand-in for the Unity engine's Renderer: material gives the renderer its own copy of the shared
// material the first time it is asked for, so a change shows on this renderer alone.
using System;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public Material sharedMaterial;

        [NonSerialized]
        bool ownMaterial;

        public Material material
        {
            get
            {
                if (!ownMaterial)
                {
                    sharedMaterial = sharedMaterial == null ? new Material() : new Material(sharedMaterial);
                    ownMaterial = true;
                }
                return sharedMaterial;
            }
        }
    }
}
