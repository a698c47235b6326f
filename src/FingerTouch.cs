/*
 * A component that only stores a finger index given through InitTouch.
 */
using UnityEngine;

public class FingerTouch : MonoBehaviour
{
    public int fingerIndex;

    public void InitTouch(int ind)
    {
        fingerIndex = ind;
    }
}
