// Small working stand-in for the UniBulletHell n-way shot: a fan of m_bulletNum ways centred on
// m_centerAngle, m_betweenAngle degrees apart.
public class UbhNwayShot : UbhBaseShot
{
    public float m_centerAngle = 270;

    public float m_betweenAngle = 10;

    public override void Shot()
    {
        FiredShot();
        for (int i = 0; i < m_bulletNum; i++)
        {
            ShotBullet(m_centerAngle + (i - (m_bulletNum - 1) / 2f) * m_betweenAngle);
        }
        FinishedShot();
    }
}
