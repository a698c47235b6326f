using UnityEngine;
using Xunit;

public class ComputerManTests : SceneTest
{
    readonly ComputerManScene scene;

    public ComputerManTests()
    {
        scene = new ComputerManScene();
    }

    [Fact]
    public void Phase1TurnsToPhase2AtHp80AndTheAttackEventFiresTheStoredShot()
    {
        scene.computerMan.centrePos.position = scene.boss.transform.position;
        scene.Step(0.02f);
        Assert.True(scene.animation.IsPlaying("attack"));
        Assert.True(ComputerManScene.BulletsAlive() > 0);

        scene.data.hp = 80;
        scene.Step(0.02f);
        Assert.Equal(ComputerMan.CMState.State2, scene.computerMan.cMState);
        Assert.Equal(ComputerMan.CMSkillState.Skill1, scene.computerMan.cMSkillState);
    }

    [Fact]
    public void Phase3HoldsBelowHp60AndFiresTheFullScreenShotThenPhase4AtHp40()
    {
        scene.computerMan.cMState = ComputerMan.CMState.State3;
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
    public void PlayerBulletInTheTriggerCostsOneHpAndGoesBackToThePool()
    {
        scene.data.hp = 2;
        scene.HitBoss();
        Assert.Equal(1, scene.data.hp);
        Assert.Equal("1", UiControl.Instance.t_monster.text);
        Assert.False(scene.winUi.activeSelf);

        scene.HitBoss();
        Assert.True(scene.winUi.activeSelf);
        Assert.Equal(ComputerMan.CMMoveState.dead, scene.computerMan.cMMoveState);
        Assert.Empty(Object.FindObjectsOfType<CircleCollider2D>());
    }
}
