/*
 * After 0.1 seconds, starts every shot in ranAllShot in the same frame. It then reports finished
 * as soon as those Shot calls return, without waiting for the started shots to run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FullScreenBullet_CM_State3 : UbhBaseShot
{
    public List<GameObject> ranAllShot = new List<GameObject>();

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        yield return UbhUtil.WaitForSeconds(0.1f);
        for (int i = 0; i < ranAllShot.Count; i++)
        {
            ranAllShot[i].GetComponent<UbhBaseShot>().Shot();
        }
        FinishedShot();
    }
}
