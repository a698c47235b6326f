using UnityEngine;

/// <summary>
/// The grid: one bullet at each point of an xNum by yNum grid laid out as BlockadeLaser_CM lays its
/// lasers, x stepping left from weight and y stepping down from height, each flying along the
/// emitter's down axis.
/// </summary>
public class One_type3 : UbhBaseShot
{
    public int xNum;
    public int yNum;
    public float height;
    public float weight;
    public float interval;

    public override void Shot()
    {
        FiredShot();
        for (int i = 0; i < xNum; i++)
        {
            for (int j = 0; j < yNum; j++)
            {
                GameObject bullet = ShotBullet(-transform.up);
                bullet.transform.position = new Vector3(weight - i * interval, height - j * interval, transform.position.z);
            }
        }
        FinishedShot();
    }
}
