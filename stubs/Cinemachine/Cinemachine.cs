// Plain stand-in for the Cinemachine camera library: the scripts only name its namespace.
namespace Cinemachine
{
    internal static class CinemachineNamespace
    {
    }
}
