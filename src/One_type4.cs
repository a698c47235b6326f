using UnityEngine;

/// <summary>
/// A fan of m_bulletNum bullets betweenAngle degrees apart, centred on a direction. With
/// betweenAngle 360 / m_bulletNum the fan is a ring.
/// </summary>
public class One_type4 : UbhBaseShot
{
    public float betweenAngle = 10;

    public override void Shot()
    {
        Shot(-transform.up);
    }

    public void Shot(Vector3 dir)
    {
        FiredShot();
        float centre = AngleOf(dir);
        for (int i = 0; i < m_bulletNum; i++)
        {
            ShotBullet(centre + (i - (m_bulletNum - 1) / 2f) * betweenAngle);
        }
        FinishedShot();
    }
}
