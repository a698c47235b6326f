/*
 * Checks the Aoerdun animation-event methods with a player below the boss, a shared bullet prefab
 * and five gun points. Each test wires the shot objects an event needs, calls the event, and
 * counts or places the bullets that come out.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AoerdunEventTests : SceneTest
{
    readonly AoerdunEvent boss;
    readonly GameObject bullet;

    public AoerdunEventTests()
    {
        NewPlayer(0, -10);
        bullet = Prefab("bullet");
        boss = New<AoerdunEvent>("Aoerdun");
        // Gun point i sits at (i, 1), so a bullet's x shows which point an event used.
        boss.walkGunPos = new List<GameObject>();
        for (int i = 0; i < 5; i++)
        {
            boss.walkGunPos.Add(new GameObject("gun" + i));
            boss.walkGunPos[i].transform.position = new Vector3(i, 1, 0);
        }
    }

    /// <summary>
    /// Makes an emitter of the given type that fires num copies of the shared bullet prefab.
    /// </summary>
    T Shot<T>(int num) where T : UbhBaseShot
    {
        T shot = New<T>("shot");
        shot.m_bulletPrefab = bullet;
        shot.m_bulletNum = num;
        return shot;
    }

    [Fact]
    public void LaserShootPutsAPooledBulletAtItsGunPointAndTheKickRingLeavesFromTheKickPoint()
    {
        boss.bullet_tri = Prefab("bullet_tri");
        boss.bullet_tri.AddComponent<Ball>();
        boss.LaserShoot("m");
        Ball tri = Object.FindObjectOfType<Ball>();
        // LaserShoot with "m" is expected to use gun point 2, at (2, 1).
        Near(new Vector3(2, 1, 0), tri.transform.position);

        boss.kickPos = boss.walkGunPos[3].transform;
        boss.circleShoot_kick = Shot<UbhCircleShot>(6).gameObject;
        boss.Kick_huan();
        // kickPos is gun point 3, so the six ring bullets leave from (3, 1).
        UbhBullet[] ring = Object.FindObjectsOfType<UbhBullet>();
        Assert.Equal(6, ring.Length);
        Near(new Vector3(3, 1, 0), ring[5].transform.position);
    }

    [Fact]
    public void EndShootFiresTheRingTheTurningRing3SecondsLaterThenTheGrid()
    {
        boss.circle_state2Shoot = Shot<One_type1>(8).gameObject;
        boss.circleTrun_state2Shoot = Shot<One_type1>(6).gameObject;
        One_type3 grid = Shot<One_type3>(0);
        grid.xNum = 2;
        grid.yNum = 3;
        grid.interval = 1;
        boss.gridShoot = grid.gameObject;

        boss.Shoot_EndShoot();
        // Only the first ring of 8 goes out at once; the turning ring of 6 is missing after 149
        // frames (2.98 s) and present after 151 (3.02 s).
        Assert.Equal(8, Count<UbhBullet>());
        Frames(149, 0.02f);
        Assert.Equal(8, Count<UbhBullet>());
        Frames(2, 0.02f);
        Assert.Equal(14, Count<UbhBullet>());

        // The second call adds six more, the size of the 2 by 3 grid.
        boss.Shoot_EndShoot();
        Assert.Equal(20, Count<UbhBullet>());
    }

    [Fact]
    public void RifleBurstStartsOnceAndFollowsTheGunPointsUntilItIsOver()
    {
        UbhRandomShot rifle = Shot<UbhRandomShot>(10);
        rifle.m_nextBulletDelay = 0.1f;
        boss.randomShoot = rifle.gameObject;
        // Two changes in a row must start the burst only once; after "dd" the emitter is expected
        // on gun point 4.
        boss.RilfeShoot_change("uu");
        boss.RilfeShoot_change("dd");
        Near(new Vector3(4, 1, 0), rifle.transform.position);
        // After 60 frames the burst of 10 is complete and no second burst has begun.
        Frames(60);
        Assert.Equal(10, Count<UbhBullet>());

        // After RilfeShoot_over, a change starts a new burst whose first bullet appears at once.
        boss.RilfeShoot_over();
        boss.RilfeShoot_change("m");
        Assert.Equal(11, Count<UbhBullet>());
    }
}
