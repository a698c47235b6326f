/*
 * Picks a pattern at random from shotPattern and fires it, num_once times with time_fix seconds
 * between picks; the shooting flag stays set until the last wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fires num_once patterns picked at random from shotPattern, time_fix seconds apart.
/// </summary>
public class CombineBullet : UbhBaseShot
{
    public List<GameObject> shotPattern = new List<GameObject>();

    //通过该值调整每randomshot调用的发射模式个数
    public float num_once = 5;

    //通过该值调整每次抛射物的冷却
    public float time_fix = 0.1f;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        // The float bound counts up from 0, so 5 fires five patterns and 2.5 fires three; with
        // time_fix 0.1, five picks end after 0.5 seconds.
        for (int i = 0; i < num_once; i++)
        {
            shotPattern[Random.Range(0, shotPattern.Count)].GetComponent<UbhBaseShot>().Shot();
            yield return UbhUtil.WaitForSeconds(time_fix);
        }
        FinishedShot();
    }
}
