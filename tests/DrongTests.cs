/*
 * Checks the Drong monster's walk, melee, cast and death against a player at x 10. Tests let
 * frames run, set animator states by hand with Play, and call the animation events AttackEvent,
 * StatrShot, MofaShoot and OverShot themselves.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DrongTests : SceneTest
{
    readonly PlayerDate player;
    readonly Drong drong;
    readonly Animator ani;

    public DrongTests()
    {
        player = NewPlayer(10, 0);
        ani = New<Animator>("Drong");
        drong = ani.gameObject.AddComponent<Drong>();
        drong.player = player.gameObject;
        drong.speed = 2;
        drong.shootPos = new GameObject("shootPos");
        drong.combineBullet_1 = New<CombineBullet>("combineBullet_1").gameObject;
    }

    [Fact]
    public void DrongWalksToThePlayerThenItsMeleeHurtsWithin3Units()
    {
        Frames(51);
        // About 2 units covered at speed 2, and still walking with the player 8 away.
        Near(new Vector3(2, 0, 0), drong.transform.position, 0.05f);
        Assert.Equal(DrongState.walk, drong.ds);

        // With Drong near x 2 the player is 1.5 away, inside the 3-unit reach, so the melee takes
        // hp from 100 to 96.
        player.transform.position = new Vector3(3.5f, 0, 0);
        Frames(2);
        Assert.Equal(DrongState.attack, drong.ds);
        Assert.True(ani.GetBool("attack"));
        ani.Play("attack");
        drong.AttackEvent();
        Assert.Equal(96, player.hp);

        // At 5.5 the player is 3.5 away, out of reach, so hp stays 96.
        player.transform.position = new Vector3(5.5f, 0, 0);
        drong.AttackEvent();
        Assert.Equal(96, player.hp);
        // 55 more frames and Drong walks again with attack cleared.
        Frames(55);
        Assert.Equal(DrongState.walk, drong.ds);
        Assert.False(ani.GetBool("attack"));
    }

    [Fact]
    public void DrongCastsAfterItsIntervalAndMofaShootFiresCombineBulletsPatterns()
    {
        GameObject bullet = Prefab("bullet");
        CombineBullet combine = drong.combineBullet_1.GetComponent<CombineBullet>();
        combine.num_once = 3;
        combine.shotPattern = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            One_type1 pattern = New<One_type1>("pattern");
            pattern.m_bulletPrefab = bullet;
            pattern.m_bulletNum = 4;
            combine.shotPattern.Add(pattern.gameObject);
        }
        // Interval 0.5 s and speed 0 keep Drong in place; 26 frames pass the interval and it
        // switches to mofa.
        drong.interval_mofa = 0.5f;
        drong.speed = 0;
        Frames(26);
        Assert.Equal(DrongState.mofa, drong.ds);
        ani.Play("mofa");
        drong.StatrShot();
        drong.MofaShoot();
        Frames(20);
        // 12 bullets: num_once 3 times patterns of 4.
        Assert.Equal(12, Count<UbhBullet>());
        Frames(40);
        Assert.Equal(DrongState.mofa, drong.ds);
        // Drong stays in mofa until OverShot; a frame after it, it walks again.
        drong.OverShot();
        Frames(1);
        Assert.Equal(DrongState.walk, drong.ds);
    }

    [Fact]
    public void DrongDateShowsItsHpAndDrongIsDeadAtZero()
    {
        DrongDate data = New<DrongDate>("DrongDate");
        // 40 damage shows 60, so hp started at 100; 60 more reaches 0 and marks Drong dead, and
        // the next frame sets dead.
        data.Damage(40);
        Assert.Equal("60", UiControl.Instance.t_monster.text);
        Assert.Equal(DrongState.walk, drong.ds);
        data.Damage(60);
        Assert.Equal(DrongState.dead, drong.ds);
        Frames(1);
        Assert.True(ani.GetBool("dead"));
    }
}
