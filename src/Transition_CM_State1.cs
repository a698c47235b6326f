using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fires every shot in its list at once.
/// </summary>
public class Transition_CM_State1 : UbhBaseShot
{
    public List<GameObject> shots = new List<GameObject>();

    public override void Shot()
    {
        FiredShot();
        for (int i = 0; i < shots.Count; i++)
        {
            shots[i].GetComponent<UbhBaseShot>().Shot();
        }
        FinishedShot();
    }
}
