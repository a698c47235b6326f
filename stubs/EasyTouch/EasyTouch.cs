// Plain stand-in for the EasyTouch touch library: the host raises touches and taps; the cameras
// and picking settings are kept as the scripts set them.
using System.Collections.Generic;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch
    {
        public delegate void TouchHandler(Gesture gesture);

        public static event TouchHandler On_TouchStart;

        public static event TouchHandler On_SimpleTap;

        static readonly List<Camera> cameras = new List<Camera>();
        static bool autoSelect = true;
        static bool autoUpdatePickedObject = true;
        static LayerMask pickableLayer;

        /// <summary>Not a library API: the host's finger going down.</summary>
        public static void RaiseTouchStart(Gesture gesture) => On_TouchStart?.Invoke(gesture);

        /// <summary>Not a library API: the host's short tap.</summary>
        public static void RaiseSimpleTap(Gesture gesture) => On_SimpleTap?.Invoke(gesture);

        public static void AddCamera(Camera cam)
        {
            if (!cameras.Contains(cam))
            {
                cameras.Add(cam);
            }
        }

        public static void RemoveCamera(Camera cam) => cameras.Remove(cam);

        /// <summary>The cameras touches are seen through.</summary>
        public static IReadOnlyList<Camera> GetCameras() => cameras;

        public static void SetEnableAutoSelect(bool enable) => autoSelect = enable;

        public static bool GetEnableAutoSelect() => autoSelect;

        public static void SetAutoUpdatePickedObject(bool value) => autoUpdatePickedObject = value;

        public static bool GetAutoUpdatePickedObject() => autoUpdatePickedObject;

        public static LayerMask Get3DPickableLayer() => pickableLayer;

        public static void Set3DPickableLayer(LayerMask mask) => pickableLayer = mask;
    }
}
