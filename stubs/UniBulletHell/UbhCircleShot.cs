// Small working stand-in for the UniBulletHell circle shot: m_bulletNum bullets evenly round the
// circle from angleOffset, m_nextLineDelay seconds apart (0: all at once).
using System.Collections;

public class UbhCircleShot : UbhBaseShot
{
    public float angleOffset;

    public float m_nextLineDelay;

    public override void Shot()
    {
        StartCoroutine(ShotCoroutine());
    }

    IEnumerator ShotCoroutine()
    {
        FiredShot();
        for (int i = 0; i < m_bulletNum; i++)
        {
            if (i > 0 && m_nextLineDelay > 0)
            {
                yield return UbhUtil.WaitForSeconds(m_nextLineDelay);
            }
            ShotBullet(angleOffset + 360f / m_bulletNum * i);
        }
        FinishedShot();
    }
}
