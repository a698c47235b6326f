/*
 * Fires the first four shot objects in its list one after another, half a second apart, between
 * FiredShot and FinishedShot; the list needs at least four entries that hold a UbhBaseShot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CircleBoMultiple_CM : UbhBaseShot
{

    public List<GameObject> CircleBoMultiple = new List<GameObject>();

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        for (int i = 0; i < 4; i++)
        {
            CircleBoMultiple[i].GetComponent<UbhBaseShot>().Shot();
            // Four waits of 0.5 s make the volley last 2 seconds.
            yield return UbhUtil.WaitForSeconds(0.5f);
        }
        FinishedShot();
    }
}
