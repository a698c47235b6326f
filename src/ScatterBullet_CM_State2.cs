using UnityEngine;

/// <summary>
/// m_bulletNum bullets at random angles within range degrees round the player's direction.
/// </summary>
public class ScatterBullet_CM_State2 : UbhBaseShot
{
    public float range = 60;

    public override void Shot()
    {
        FiredShot();
        float centre = AngleOf(Singleton<Player>.Instance.transform.position - transform.position);
        for (int i = 0; i < m_bulletNum; i++)
        {
            ShotBullet(centre + Random.Range(-range / 2, range / 2));
        }
        FinishedShot();
    }
}
