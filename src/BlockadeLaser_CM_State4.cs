/*
 * Runs a timed phase as a UbhBaseShot. It shows the blockade object and waits 2 seconds. It then
 * fires each wayShot entry in list order, 3 seconds apart, and finally hides the blockade and
 * reports the shot finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlockadeLaser_CM_State4 : UbhBaseShot
{
    public List<GameObject> wayShot = new List<GameObject>();

    public GameObject blockadeLaser_cm;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        blockadeLaser_cm.SetActive(true);
        yield return UbhUtil.WaitForSeconds(2f);
        for (int i = 0; i < wayShot.Count; i++)
        {
            wayShot[i].GetComponent<UbhBaseShot>().Shot();
            // The wait also follows the last entry, so the phase lasts 2 + 3n seconds; with three
            // entries that is 11 seconds.
            yield return UbhUtil.WaitForSeconds(3f);
        }
        blockadeLaser_cm.SetActive(false);
        FinishedShot();
    }
}
