/*
 * Checks WuShiEvent's shots from five points in a row, x -4 to 4 on y 0, with the player at
 * (0,-10): pooled blades whose right vector points at the player, an attack6 bullet fired from a
 * point away from the boss, and attack7 bullets aimed at the player.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WuShiEventTests : SceneTest
{
    readonly WuShiEvent boss;

    public WuShiEventTests()
    {
        NewPlayer(0, -10);
        boss = New<WuShiEvent>("WuShi");
        boss.shootPos = new List<GameObject>();
        for (int i = 0; i < 5; i++)
        {
            boss.shootPos.Add(new GameObject("point" + i));
            boss.shootPos[i].transform.position = new Vector3(i * 2 - 4, 0, 0);
        }
    }

    [Fact]
    public void EveryBladePointPlacesAPooledBladeAimedAtThePlayer()
    {
        // The prefab is inactive, so the two Balls found are the placed blades and not the prefab.
        boss.bullet_attack1 = Prefab("blade");
        boss.bullet_attack1.AddComponent<Ball>();
        boss.DaoAttack1_change("uu");
        boss.DaoAttack1_change("dd");
        Ball[] blades = Object.FindObjectsOfType<Ball>();
        Assert.Equal(2, blades.Length);
        foreach (Ball blade in blades)
        {
            Vector3 toPlayer = (new Vector3(0, -10, 0) - blade.transform.position).normalized;
            Near(toPlayer, blade.transform.right);
        }
        // The two blades sit on the outer points, (-4,0) and (4,0).
        Near(new Vector3(-4, 0, 0), blades[0].transform.position);
        Near(new Vector3(4, 0, 0), blades[1].transform.position);
    }

    [Fact]
    public void Attack6FiresFromItsPointAwayFromTheBossAndAttack7AtThePlayer()
    {
        GameObject bullet = Prefab("bullet");
        One_type4 attack6 = New<One_type4>("attack6Shoot");
        attack6.m_bulletPrefab = bullet;
        attack6.m_bulletNum = 1;
        boss.bullet_attack6Shoot = attack6.gameObject;
        boss.Attack6Shoot_change("ud");
        UbhBullet shot = Object.FindObjectOfType<UbhBullet>();
        // The one attack6 bullet starts at the point (-2,0) and heads (-1,0), directly away from
        // the boss at the origin.
        Near(new Vector3(-2, 0, 0), shot.transform.position);
        Near(new Vector3(-1, 0, 0), shot.direction);

        One_type1 attack7 = New<One_type1>("attack7Shoot", 0, 10);
        attack7.m_bulletPrefab = bullet;
        attack7.m_bulletNum = 3;
        boss.bullet_attack7Shoot = attack7.gameObject;
        // From attack7 at (0,10), the player at (0,-10) lies straight down at (0,-1). Its three
        // bullets join the first one for a total of 4, and at least one must carry that direction.
        boss.Attack7_shoot();
        Assert.Equal(4, Count<UbhBullet>());
        Assert.Contains(Object.FindObjectsOfType<UbhBullet>(), b => Vector3.Distance(b.direction, new Vector3(0, -1, 0)) < 0.01f);
    }
}
