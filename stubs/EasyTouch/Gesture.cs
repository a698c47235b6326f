// Plain stand-in for the EasyTouch touch library's Gesture: one touch as the host reports it.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Gesture
    {
        public GameObject pickedObject;

        public int fingerIndex;

        public Vector2 position;

        /// <summary>The touch's screen position taken z units deep.</summary>
        public Vector3 GetTouchToWorldPoint(float z) => new Vector3(position.x, position.y, z);
    }
}
