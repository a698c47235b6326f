/*
 * Checks that each DanceMan attack event fires the emitter wired to it: with emitters of 12, 4, 5
 * and 2 bullets the counts climb to 12, 21 and 23, so Attack10_shoot fires both halves (4 + 5).
 */
using UnityEngine;
using Xunit;

public class DanceManEventTests : SceneTest
{
    [Fact]
    public void AttackEventsFireTheirEmittersAndAttack10FiresBothHalves()
    {
        NewPlayer(0, -10);
        GameObject bullet = Prefab("bullet");
        DanceManEvent dance = New<DanceManEvent>("DanceMan");
        One_type1 Emitter(int num)
        {
            One_type1 shot = New<One_type1>("emitter");
            shot.m_bulletPrefab = bullet;
            shot.m_bulletNum = num;
            shot.betweenAngle = 360f / num;
            return shot;
        }
        dance.bullet_attack3 = Emitter(12).gameObject;
        dance.bullet_attack10_0 = Emitter(4).gameObject;
        dance.bullet_attack10_1 = Emitter(5).gameObject;
        dance.bullet2_attack1 = Emitter(2).gameObject;

        dance.Attack3_shoot();
        Assert.Equal(12, Count<UbhBullet>());
        dance.Attack10_shoot();
        Assert.Equal(21, Count<UbhBullet>());
        dance.Attack1_shoot2();
        Assert.Equal(23, Count<UbhBullet>());
    }
}
