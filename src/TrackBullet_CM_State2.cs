using System.Collections;
using UnityEngine;

/// <summary>
/// m_bulletNum bullets interval seconds apart, each aimed at where the player is when it leaves.
/// </summary>
public class TrackBullet_CM_State2 : UbhBaseShot
{
    public float interval = 0.3f;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    public virtual IEnumerator ShotCoroutine()
    {
        FiredShot();
        for (int i = 0; i < m_bulletNum; i++)
        {
            ShotBullet(Singleton<Player>.Instance.transform.position - transform.position);
            yield return UbhUtil.WaitForSeconds(interval);
        }
        FinishedShot();
    }
}
