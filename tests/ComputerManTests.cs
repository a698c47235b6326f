/*
 * Checks the ComputerMan boss through a scene built fresh for each test: phase changes by hp, the
 * shot each skill method stores for the attack event, and what a player bullet does. Several tests
 * disable the ComputerMan component so only the called skill and ComputerManAttack fire, then
 * count live bullets after enough frames for delayed volleys.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ComputerManTests : SceneTest
{
    readonly ComputerManScene scene;

    public ComputerManTests()
    {
        // xUnit creates a new instance for each test, so each test gets its own scene.
        scene = new ComputerManScene();
    }

    [Fact]
    public void Phase1TurnsToPhase2AtHp80AndTheAttackEventFiresTheStoredShot()
    {
        // With the centre point on the boss, one step is expected to start the attack animation
        // and leave bullets alive.
        scene.computerMan.centrePos.position = scene.boss.transform.position;
        scene.Step(0.02f);
        Assert.True(scene.animation.IsPlaying("attack"));
        Assert.True(ComputerManScene.BulletsAlive() > 0);

        // At hp 80 the boss is expected in phase 2, skill 1.
        scene.data.hp = 80;
        scene.Step(0.02f);
        Assert.Equal(ComputerMan.CMState.State2, scene.computerMan.cMState);
        Assert.Equal(ComputerMan.CMSkillState.Skill1, scene.computerMan.cMSkillState);
    }

    [Fact]
    public void Phase3HoldsBelowHp60AndFiresTheFullScreenShotThenPhase4AtHp40()
    {
        scene.computerMan.cMState = ComputerMan.CMState.State3;
        // hp 55 is below 60 yet phase 3 holds; ten frames later its full-screen shot has 45
        // bullets alive.
        scene.data.hp = 55;
        scene.Step(0.02f);
        Assert.Equal(ComputerMan.CMState.State3, scene.computerMan.cMState);
        Frames(10);
        Assert.Equal(45, ComputerManScene.BulletsAlive());

        scene.data.hp = 40;
        scene.Step(0.02f);
        Assert.Equal(ComputerMan.CMState.State4, scene.computerMan.cMState);
    }

    [Fact]
    public void Phase2Skill3FiresTheMultipleCircleVolleyAfterSkill2()
    {
        ComputerMan cm = scene.computerMan;
        cm.cMState = ComputerMan.CMState.State2;
        cm.cMSkillState = ComputerMan.CMSkillState.Skill2;
        scene.data.hp = 70;
        // Waits up to 200 frames for the skill-2 attack to start before switching to skill 3.
        for (int i = 0; i < 200 && !scene.animation.IsPlaying("attack"); i++)
        {
            Engine.Step(0.02f);
        }
        cm.cMSkillState = ComputerMan.CMSkillState.Skill3;
        Frames(110);
        // Disabled after 110 frames so its own update fires nothing more; Fire then triggers the
        // stored skill-3 shot with a no-op skill.
        cm.enabled = false;
        Assert.Equal(40, Fire(() => { }, 1.6f));
    }

    [Fact]
    public void PlayerBulletInTheTriggerCostsOneHpAndGoesBackToThePool()
    {
        scene.data.hp = 2;
        // hp 2 drops to 1, shows as "1" in the monster text, and no win screen yet.
        scene.HitBoss();
        Assert.Equal(1, scene.data.hp);
        Assert.Equal("1", UiControl.Instance.t_monster.text);
        Assert.False(scene.winUi.activeSelf);

        // The second hit takes hp to 0: the win screen shows, the boss is dead and no circle
        // collider is left.
        scene.HitBoss();
        Assert.True(scene.winUi.activeSelf);
        Assert.Equal(ComputerMan.CMMoveState.dead, scene.computerMan.cMMoveState);
        Assert.Empty(Object.FindObjectsOfType<CircleCollider2D>());
    }

    /// <summary>
    /// Clears all bullets, runs the skill to store its shot, fires it through the attack event,
    /// then waits seconds plus one 0.02 s frame before counting: 0 s is one frame, 1.6 s is 81.
    /// </summary>
    int Fire(System.Action skill, float seconds)
    {
        foreach (UbhBullet b in Object.FindObjectsOfType<UbhBullet>())
        {
            Object.Destroy(b.gameObject);
        }
        skill();
        scene.computerMan.ComputerManAttack();
        Frames((int)(seconds / 0.02f) + 1);
        return ComputerManScene.BulletsAlive();
    }

    [Fact]
    public void EachSkillFiresItsOwnShotThroughTheAttackEvent()
    {
        Engine.Step(0.02f);
        ComputerMan cm = scene.computerMan;
        cm.enabled = false;
        Assert.Equal(8, Fire(cm.quietShoot, 0.4f));
        Assert.Equal(5, Fire(cm.TrackBullet_CM_State2, 1.3f));
        Assert.Equal(12, Fire(cm.ScatterBullet_CM_State2, 0));
        Assert.Equal(24, Fire(cm.circleBo, 0));
        Assert.Equal(20, Fire(cm.muddleShoot, 0));
        Assert.Equal(16, Fire(cm.Transtion_state1, 0));
        Assert.Equal(40, Fire(cm.CircleBoMultiple_CM_State2, 1.6f));

        // The direct light fires no bullets; its laser is on after 1 s and off 30 frames later.
        Assert.Equal(0, Fire(cm.diretLight, 1));
        GameObject laser = scene.data.laser_cm.GetComponent<Laser_CM>().laser;
        Assert.True(laser.activeSelf);
        Frames(30);
        Assert.False(laser.activeSelf);

        // The blockade leaves 7 bullets, and the six gridLaser clones sit at (4, 0), (-4, 0), (0,
        // 4), (0, -4) and twice at the origin.
        Assert.Equal(7, Fire(cm.BlockadeLaser_CM_State4, 2));
        Vector3[] grid = Object.FindObjectsOfType<Transform>().Where(t => t.name == "gridLaser(Clone)").Select(t => t.position).ToArray();
        Assert.Equal(new[] { 4f, 0, -4, 0, 0, 0 }, grid.Select(p => p.x));
        Assert.Equal(new[] { 0f, 0, 0, 4, 0, -4 }, grid.Select(p => p.y));
    }

    [Fact]
    public void CombineShotEndsSkill1WithCombineOverAfterItsVolleysAndBurst()
    {
        Engine.Step(0.02f);
        scene.computerMan.enabled = false;
        scene.computerMan.CombineBullet_cir_cm_state1();
        scene.computerMan.ComputerManAttack();
        // combineOver is still false after 300 frames and true 15 frames later, which pins when
        // the volleys and burst end.
        Frames(300);
        Assert.False(scene.computerMan.combineOver);
        Frames(15);
        Assert.True(scene.computerMan.combineOver);
    }
}
