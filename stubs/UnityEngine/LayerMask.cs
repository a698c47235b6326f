// Stand-in for the Unity engine's LayerMask: a bit mask of layers that converts to and from int.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int bits) => new LayerMask { value = bits };
    }
}
