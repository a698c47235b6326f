/*
 * Drives the Aoerdun boss's state-machine behaviours by hand. Each test builds a player and a boss
 * Animator, calls OnStateEnter and OnStateUpdate itself between Engine.Step calls, and reads the
 * animator parameters the behaviour set. Each behaviour is checked on its own, and the parameters
 * are the only result looked at.
 */
using UnityEngine;
using Xunit;

public class AoerdunAiTests : SceneTest
{
    /// <summary>
    /// Each call gives a separate boss object, so the three cases in the first test do not share
    /// parameters.
    /// </summary>
    static Animator Boss() => New<Animator>("Aoerdun");

    [Fact]
    public void Start1DashesAtAFarPlayerMeleesANearOneAndTurnsToPhase2AtDisNum2()
    {
        Transform player = NewPlayer(10, 0).transform;
        Animator far = Boss();
        // With the player 10 units away the behaviour is expected to choose dash.
        new Aoerdun_start1().OnStateEnter(far, default, 0);
        Assert.True(far.GetBool("dash"));

        // The same player moved to 2 units away, with a new boss, checks the near branch.
        player.position = new Vector3(2, 0, 0);
        Animator near = Boss();
        new Aoerdun_start1().OnStateEnter(near, default, 0);
        Assert.True(near.GetBool("melee"));

        Animator phase2 = Boss();
        // The player is still 2 units away, yet with disNum at 2 the expected outcome is the
        // phase-2 turn: turn_state2 set, state 2, and melee left false.
        phase2.SetInteger("disNum", 2);
        new Aoerdun_start1().OnStateEnter(phase2, default, 0);
        Assert.True(phase2.GetBool("turn_state2"));
        Assert.Equal(2, phase2.GetInteger("state"));
        Assert.False(phase2.GetBool("melee"));
    }

    [Fact]
    public void DashRunsAtThePlayerAndStopsWithin5Units()
    {
        NewPlayer(10, 0);
        Animator boss = Boss();
        boss.SetBool("dash", true);
        Aoerdun_Dash dash = new Aoerdun_Dash();
        // One step before OnStateEnter, so Time.deltaTime and Time.time already hold a frame's
        // values when the behaviour first reads them.
        Engine.Step(0.02f);
        dash.OnStateEnter(boss, default, 0);
        // Stops once dash is cleared, capped at 100 frames (2 s) so a dash that never ends fails
        // the assertion below instead of looping on.
        for (int i = 0; i < 100 && boss.GetBool("dash"); i++)
        {
            Engine.Step(0.02f);
            dash.OnStateUpdate(boss, default, 0);
        }
        Assert.False(boss.GetBool("dash"));
        float x = boss.transform.position.x;
        // With the player at x 10, stopping within 5 units leaves x just past 5; the 0.3 above
        // allows for ground covered in the last 0.02 s step.
        Assert.InRange(x, 5f, 5.3f);
    }

    [Fact]
    public void DisplseIdleDrawsTheGunThenTheCircleWaveByDisNum()
    {
        Animator boss = Boss();
        Aoerdun_DisplseIdle idle = new Aoerdun_DisplseIdle();
        // The first entry raises drawGun alone; a second entry on the same boss raises circleWave
        // and leaves disNum at 2.
        idle.OnStateEnter(boss, default, 0);
        Assert.True(boss.GetBool("drawGun"));
        Assert.False(boss.GetBool("circleWave"));
        idle.OnStateEnter(boss, default, 0);
        Assert.True(boss.GetBool("circleWave"));
        Assert.Equal(2, boss.GetInteger("disNum"));
    }

    [Fact]
    public void GunRifleSectorsFollowThePlayersAngleFromTheDownAxis()
    {
        Transform player = NewPlayer(0, 0).transform;
        Animator boss = Boss();
        // Seen from the origin, the places lie about 6, 45, 90, 135 and 180 degrees from straight
        // down, and the expected GunR_Num values pair with them in that order.
        int[] expected = { 3, 2, 1, 4, 5 };
        Vector3[] places = { new Vector3(1, -10, 0), new Vector3(10, -10, 0), new Vector3(10, 0, 0), new Vector3(10, 10, 0), new Vector3(0, 10, 0) };
        for (int i = 0; i < places.Length; i++)
        {
            player.position = places[i];
            // A new behaviour for each place, so nothing carries over from the last one.
            new Aoerdun_displseGunRifle().OnStateEnter(boss, default, 0);
            Assert.Equal(expected[i], boss.GetInteger("GunR_Num"));
        }
    }

    [Fact]
    public void RifleRaisesLaserAfterItsTimeThenCountsAgainFromZero()
    {
        NewPlayer(0, -10);
        Animator boss = Boss();
        Aoerdun_Rifle rifle = new Aoerdun_Rifle();
        rifle.OnStateEnter(boss, default, 0);
        // Capped at 200 frames (4 s) while waiting for laser.
        for (int i = 0; i < 200 && !boss.GetBool("laser"); i++)
        {
            Engine.Step(0.02f);
            rifle.OnStateUpdate(boss, default, 0);
        }
        Assert.True(boss.GetBool("laser"));
        // Clearing laser by hand: the next update must not raise it again at once, and GunR_time
        // must have restarted, holding just that one 0.02 s step.
        boss.SetBool("laser", false);
        Engine.Step(0.02f);
        rifle.OnStateUpdate(boss, default, 0);
        Assert.False(boss.GetBool("laser"));
        Assert.Equal(0.02f, boss.GetFloat("GunR_time"), 3);
    }

    [Fact]
    public void WalkBehaviourStepsMirroredTowardALeftPlayerAndEndsAfterItsTime()
    {
        NewPlayer(-10, -10);
        Animator boss = Boss();
        // The parameter name is written with a leading space; every GetInteger below uses the same
        // spelling.
        boss.SetInteger(" walk_Num", 2);
        // v points right and down; with ar (180, 0) and the player to the lower left, the boss is
        // expected to end at (-1, -1), its x part turned toward the player.
        WalkBehaviour walk = new WalkBehaviour { v = new Vector3(1, -1, 0), ar = new Vector2(180, 0), speed = 1 };
        walk.OnStateEnter(boss, default, 0);
        for (int i = 0; i < 50; i++)
        {
            Engine.Step(0.02f);
            walk.OnStateUpdate(boss, default, 0);
        }
        // 50 frames of 0.02 s is 1 s at speed 1, and the walk is still counted as running.
        Near(new Vector3(-1, -1, 0), boss.transform.position);
        Assert.Equal(2, boss.GetInteger(" walk_Num"));
        // 60 more frames (2.2 s in all) and walk_Num is expected back at 0.
        for (int i = 0; i < 60; i++)
        {
            Engine.Step(0.02f);
            walk.OnStateUpdate(boss, default, 0);
        }
        Assert.Equal(0, boss.GetInteger(" walk_Num"));
    }
}
