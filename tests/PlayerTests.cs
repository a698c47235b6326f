/*
 * Drives the player's animator state behaviours by hand on the player's own Animator, changing
 * keys, joystick or shield flags between their enter, update and exit calls, then reading the
 * player's position, the animator bools and the shield effect objects.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    readonly PlayerDate player;
    readonly SceneGameControl control;
    readonly Animator ani;

    public PlayerTests()
    {
        player = NewPlayer(0, 0);
        control = New<SceneGameControl>("SceneGameControl");
        ani = player.gameObject.AddComponent<Animator>();
        // One 0.02 s frame runs before each test, and the dash update scales that frame time by
        // speed 10, giving 0.2 units per update.
        Engine.Step(0.02f);
    }

    [Fact]
    public void KeysMoveThePlayerSpaceJumpsOnceAndTheJoystickAddsItsDirection()
    {
        PlayerBehavori_dash dash = new PlayerBehavori_dash { speed = 10 };
        dash.OnStateEnter(ani, default, 0);
        Input.SetKey(KeyCode.D, true);
        dash.OnStateUpdate(ani, default, 0);
        Near(new Vector3(0.2f, 0, 0), player.transform.position);

        // Space adds a 10-unit leap on top of the 0.2 step, reaching 10.2. After a frame step with
        // Space still held, the next update adds only the 0.2 walk (10.4), so the leap is not
        // repeated.
        Input.SetKey(KeyCode.Space, true);
        dash.OnStateUpdate(ani, default, 0);
        Near(new Vector3(10.2f, 0, 0), player.transform.position);
        Engine.Step(0.02f);
        dash.OnStateUpdate(ani, default, 0);
        Near(new Vector3(10.4f, 0, 0), player.transform.position);
        Assert.False(ani.GetBool("idle"));

        Input.SetKey(KeyCode.D, false);
        // With D released, the joystick flag and direction (0,1) alone move the player 0.2 up.
        control.is_playerMove = true;
        control.playerDir = new Vector2(0, 1);
        dash.OnStateUpdate(ani, default, 0);
        Near(new Vector3(10.4f, 0.2f, 0), player.transform.position);

        // With no key and no joystick, idle is set; raising the shield flag clears idle and sets
        // ps_ah_d instead.
        control.is_playerMove = false;
        dash.OnStateUpdate(ani, default, 0);
        Assert.True(ani.GetBool("idle"));
        control.is_playerShield = true;
        dash.OnStateUpdate(ani, default, 0);
        Assert.False(ani.GetBool("idle"));
        Assert.True(ani.GetBool("ps_ah_d"));
    }

    [Fact]
    public void TheShieldRisesHoldsWhileWardLastsAndFalls()
    {
        Player p = Player.Instance;
        control.is_playerShield = true;
        // The idle behaviour also reacts to the shield flag, setting ps_ah_i.
        new PlayerBehavori_idle().OnStateUpdate(ani, default, 0);
        Assert.True(ani.GetBool("ps_ah_i"));

        PlayerBehavori_shieldAhead ahead = new PlayerBehavori_shieldAhead();
        ahead.OnStateEnter(ani, default, 0);
        Assert.True(p.shield_ef_ahead.activeSelf);
        ahead.OnStateUpdate(ani, default, 0);
        Assert.True(ani.GetBool("ps"));
        ahead.OnStateExit(ani, default, 0);
        Assert.False(p.shield_ef_ahead.activeSelf);

        PlayerBehavori_shield shield = new PlayerBehavori_shield();
        shield.OnStateEnter(ani, default, 0);
        Assert.True(p.shield_ef.activeSelf);
        shield.OnStateUpdate(ani, default, 0);
        Assert.False(ani.GetBool("ps_af"));
        // ps_af stays false while ward is left and is set once ward reaches 0.
        player.ward = 0;
        shield.OnStateUpdate(ani, default, 0);
        Assert.True(ani.GetBool("ps_af"));
        shield.OnStateExit(ani, default, 0);
        Assert.False(p.shield_ef.activeSelf);

        // With ward at 0 the after state sets idle, next1 and next2; refilling ward to 5 makes the
        // next update set next3 and clear next1 and next2.
        PlayerBehavori_shieldAfter after = new PlayerBehavori_shieldAfter();
        after.OnStateEnter(ani, default, 0);
        after.OnStateUpdate(ani, default, 0);
        Assert.True(ani.GetBool("idle") && ani.GetBool("next1") && ani.GetBool("next2"));
        player.ward = 5;
        after.OnStateUpdate(ani, default, 0);
        Assert.True(ani.GetBool("next3"));
        Assert.False(ani.GetBool("next1") || ani.GetBool("next2"));
    }
}
