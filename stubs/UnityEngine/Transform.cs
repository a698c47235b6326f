// Stand-in for the Unity engine's Transform: place and turn in the world, and the parent a child
// keeps its place relative to.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// World position and rotation follow the parent chain with no scale, unlike Unity, whose world
    /// position also takes in each parent's scale.
    /// </summary>
    public sealed class Transform : Component
    {
        internal Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform is null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 up
        {
            get => rotation * Vector3.up;
            set => rotation = Quaternion.FromToRotation(Vector3.up, value);
        }

        public Vector3 right
        {
            get => rotation * Vector3.right;
            set => rotation = Quaternion.FromToRotation(Vector3.right, value);
        }

        public Transform parent
        {
            get => parentTransform;
            set => SetParent(value);
        }

        /// <summary>Moves this object under the new parent, keeping its place in the world.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            AttachTo(newParent);
            position = p;
            rotation = r;
            if (wasActive != gameObject.activeInHierarchy)
            {
                gameObject.Propagate(!wasActive);
            }
        }

        internal void AttachTo(Transform newParent)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
    }
}
