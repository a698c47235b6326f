// Small working stand-in for the UniBulletHell random shot: m_bulletNum bullets at random angles
// within m_randomRangeSize degrees round m_randomCenterAngle, m_nextBulletDelay seconds apart
// (0: all at once).
using System.Collections;
using UnityEngine;

public class UbhRandomShot : UbhBaseShot
{
    public float m_randomCenterAngle = 270;

    public float m_randomRangeSize = 90;

    public float m_nextBulletDelay;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    IEnumerator ShotCoroutine()
    {
        FiredShot();
        for (int i = 0; i < m_bulletNum; i++)
        {
            if (i > 0 && m_nextBulletDelay > 0)
            {
                yield return UbhUtil.WaitForSeconds(m_nextBulletDelay);
            }
            ShotBullet(m_randomCenterAngle + Random.Range(-m_randomRangeSize / 2, m_randomRangeSize / 2));
        }
        FinishedShot();
    }
}
