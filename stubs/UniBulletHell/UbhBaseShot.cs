// Small working stand-in for the UniBulletHell bullet-pattern library's base shot: a shot fires
// copies of its bullet prefab from where it stands, each flying at the shot's speed along an angle
// in degrees (0 along +x, counter-clockwise).
using System;
using UnityEngine;

public abstract class UbhBaseShot : MonoBehaviour
{
    public GameObject m_bulletPrefab;

    public int m_bulletNum = 10;

    public float m_bulletSpeed = 2;

    /// <summary>True from FiredShot to FinishedShot.</summary>
    public bool shooting { get; private set; }

    public abstract void Shot();

    public void FiredShot()
    {
        shooting = true;
    }

    public void FinishedShot()
    {
        shooting = false;
    }

    /// <summary>Fires one copy of the bullet prefab along the angle.</summary>
    protected GameObject ShotBullet(float angle)
    {
        double rad = angle * Math.PI / 180;
        return ShotBullet(new Vector3((float)Math.Cos(rad), (float)Math.Sin(rad), 0));
    }

    /// <summary>Fires one copy of the bullet prefab along the direction.</summary>
    protected GameObject ShotBullet(Vector3 direction)
    {
        GameObject bullet = Instantiate(m_bulletPrefab, transform.position, Quaternion.identity);
        bullet.transform.right = direction;
        UbhBullet mover = bullet.GetComponent<UbhBullet>() ?? bullet.AddComponent<UbhBullet>();
        mover.direction = direction.normalized;
        mover.speed = m_bulletSpeed;
        bullet.SetActive(true);
        return bullet;
    }

    /// <summary>The angle in degrees of a direction.</summary>
    protected static float AngleOf(Vector3 direction) => (float)(Math.Atan2(direction.y, direction.x) * 180 / Math.PI);
}
