using System.Collections;
using UnityEngine;

/// <summary>
/// A quick burst at the player: m_bulletNum bullets along the direction taken at the start,
/// interval seconds apart.
/// </summary>
public class QuickShot_CM : UbhBaseShot
{
    public float interval = 0.05f;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        Vector3 dir = Singleton<Player>.Instance.transform.position - transform.position;
        for (int i = 0; i < m_bulletNum; i++)
        {
            ShotBullet(dir);
            yield return UbhUtil.WaitForSeconds(interval);
        }
        FinishedShot();
    }
}
