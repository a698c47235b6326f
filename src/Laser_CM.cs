using System.Collections;
using UnityEngine;

/// <summary>
/// Turns its laser on at the emitter, its right axis toward the player, for time seconds.
/// </summary>
public class Laser_CM : UbhBaseShot
{
    public GameObject laser;

    public float time = 1.5f;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        laser.transform.position = transform.position;
        laser.transform.right = Singleton<Player>.Instance.transform.position - transform.position;
        laser.SetActive(true);
        yield return UbhUtil.WaitForSeconds(time);
        laser.SetActive(false);
        FinishedShot();
    }
}
