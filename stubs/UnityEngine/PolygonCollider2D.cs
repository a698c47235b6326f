// Stand-in for the Unity engine's PolygonCollider2D: an outline of points in the object's own space.
namespace UnityEngine
{
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];

        /// <summary>A mesh of the outline, moved and turned as the object is when asked.</summary>
        public Mesh CreateMesh(bool useBodyPosition, bool useBodyRotation)
        {
            Vector3[] vertices = new Vector3[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                Vector3 v = points[i];
                if (useBodyRotation)
                {
                    v = transform.rotation * v;
                }
                vertices[i] = useBodyPosition ? v + transform.position : v;
            }
            return new Mesh { vertices = vertices };
        }
    }
}
