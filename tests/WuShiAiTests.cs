/*
 * Runs the WuShi boss's state behaviours on a bare Animator at the origin, moving the player
 * around it. Each test checks which direction sector, attack or walk a behaviour writes into the
 * animator's ints, bools and floats. A far player gets a sector number from the boss-to-player
 * direction, and a near one gets an attack choice. Values stay on the shared Animator between
 * calls, and the attack5 behaviour counts its own entries.
 */
using UnityEngine;
using Xunit;

public class WuShiAiTests : SceneTest
{
    readonly Transform player;
    readonly Animator boss;

    public WuShiAiTests()
    {
        // The player starts at (0,-10), straight below the boss, and each test moves it.
        player = NewPlayer(0, -10).transform;
        SceneGameControl control = New<SceneGameControl>("SceneGameControl");
        control.monsterData = New<DrongDate>("WuShiData").gameObject;
        boss = New<Animator>("WuShi");
    }

    [Fact]
    public void RunWritesTheSectorOfAFarPlayerAndPicksAnAttackForANearOne()
    {
        player.position = new Vector3(10, 0, 0);
        WuShiRun_dispose run = new WuShiRun_dispose();
        run.OnStateEnter(boss, default, 0);
        Assert.Equal(3, boss.GetInteger(" run_Num"));

        // At distance 3 the player is near: run writes sector 0 and sets just one of attack1 and
        // attack5, never attack7, and exit clears both.
        player.position = new Vector3(0, -3, 0);
        run.OnStateEnter(boss, default, 0);
        Assert.Equal(0, boss.GetInteger(" run_Num"));
        Assert.True(boss.GetBool("attack1") ^ boss.GetBool("attack5"));
        Assert.False(boss.GetBool("attack7"));
        run.OnStateExit(boss, default, 0);
        Assert.False(boss.GetBool("attack1") || boss.GetBool("attack5"));
    }

    [Fact]
    public void RunSectorsAre45DegreesWideAndExactlyDownKeepsTheLastOne()
    {
        // The points are doubled so each stays far. From the boss, (6,-20) gives 1, (20,-20) gives
        // 2, (20,0) gives 3, (-20,20) gives 4 and (2,20) gives 5. Straight down, (0,-20) writes
        // nothing new, so the 5 left on the shared Animator remains.
        int[] expected = { 1, 2, 3, 4, 5, 5 };
        Vector3[] places = { new Vector3(3, -10, 0), new Vector3(10, -10, 0), new Vector3(10, 0, 0), new Vector3(-10, 10, 0), new Vector3(1, 10, 0), new Vector3(0, -10, 0) };
        for (int i = 0; i < places.Length; i++)
        {
            player.position = places[i] * 2;
            new WuShiRun_dispose().OnStateEnter(boss, default, 0);
            Assert.Equal(expected[i], boss.GetInteger(" run_Num"));
        }
    }

    [Fact]
    public void Attack5ReaimsFourTimesAndWalksOnItsFifthEntry()
    {
        player.position = new Vector3(10, -10, 0);
        WuShiattack5_dispose attack5 = new WuShiattack5_dispose();
        // Each of the first four entries writes sector 2 for (10,-10) without walking; the fifth
        // entry sets walk and clears the int, and reNum has counted all 5 entries.
        for (int i = 0; i < 4; i++)
        {
            attack5.OnStateEnter(boss, default, 0);
            Assert.Equal(2, boss.GetInteger(" attack5Contiun_Num"));
            Assert.False(boss.GetBool("walk"));
        }
        attack5.OnStateEnter(boss, default, 0);
        Assert.True(boss.GetBool("walk"));
        Assert.Equal(0, boss.GetInteger(" attack5Contiun_Num"));
        Assert.Equal(5, attack5.reNum);
    }

    [Fact]
    public void WalkPicksAnAttackOnceWalkTimeIsUpElseTheWalkSector()
    {
        player.position = new Vector3(-10, 10, 0);
        WuShiWalk_dispose walk = new WuShiWalk_dispose();
        // With walk_time still 0, entry writes the walk sector, 4 for (-10,10); with walk_time 2
        // it picks exactly one of four attacks and resets walk_Num and walk_time to 0.
        walk.OnStateEnter(boss, default, 0);
        Assert.Equal(4, boss.GetInteger("walk_Num"));

        boss.SetFloat("walk_time", 2);
        walk.OnStateEnter(boss, default, 0);
        int attacks = 0;
        foreach (string attack in new[] { "attack7", "attack6", "attack4Run", "attack1" })
        {
            attacks += boss.GetBool(attack) ? 1 : 0;
        }
        Assert.Equal(1, attacks);
        Assert.Equal(0, boss.GetInteger("walk_Num"));
        Assert.Equal(0, boss.GetFloat("walk_time"));
    }

    [Fact]
    public void AttackAimsOnEveryOtherEntryThroughTheMarker6()
    {
        player.position = new Vector3(10, 0, 0);
        WuShiAttack6_dispose attack6 = new WuShiAttack6_dispose();
        // Entry writes sector 3 for (10,0) and picks attack7, attack5 or walk. Exit then
        // overwrites the sector with 6, attack7's entry sets 0, and the plain attack's entry
        // writes 3 again.
        attack6.OnStateEnter(boss, default, 0);
        Assert.Equal(3, boss.GetInteger(" walk_Num"));
        Assert.True(boss.GetBool("attack7") || boss.GetBool("attack5") || boss.GetBool("walk"));
        attack6.OnStateExit(boss, default, 0);
        Assert.Equal(6, boss.GetInteger(" walk_Num"));
        new WuShiAttack7_dispose().OnStateEnter(boss, default, 0);
        Assert.Equal(0, boss.GetInteger(" walk_Num"));
        new WuShiAttack_dispose().OnStateEnter(boss, default, 0);
        Assert.Equal(3, boss.GetInteger(" walk_Num"));
    }
}
