/*
 * Every object is created in code: templates and panels start inactive, and each shot object is
 * parented under the boss and stored on ComputerManData or on the shot that fires it. Order
 * matters, because Shot needs boss already set, and UiControl, Player and PlayerDate exist before
 * the boss's components are added, so Singleton lookups find them rather than creating empty ones.
 * Step is called once per frame, and HitBoss feeds a pooled player bullet into the boss's trigger
 * handler.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the ComputerMan fight as its scene holds it: the boss with its data, clip player and
/// trigger, its shot objects, the centre point, the player, SceneGameControl and the fight UI.
/// </summary>
public class ComputerManScene
{
    public GameObject boss;
    public ComputerMan computerMan;
    public ComputerManData data;
    public Animation animation;
    public GameObject playerBulletPrefab;
    public GameObject winUi;
    public GameObject lostUi;

    bool attackWasPlaying;
    float attackTime;

    public ComputerManScene()
    {
        // Inactive, so the template itself never moves or shows; bullets are copies made from it.
        GameObject bullet = Prefab("EnemyBullet");
        BulletMonster bulletMonster = bullet.AddComponent<BulletMonster>();
        bulletMonster.time_over = true;
        bulletMonster.over_time = 4;
        playerBulletPrefab = Prefab("PlayerBullet");
        playerBulletPrefab.tag = "playerBullet";
        // HitBoss passes the copy's Collider2D, which this collider supplies; copies made from the
        // prefab carry the tag and collider too.
        playerBulletPrefab.AddComponent<CircleCollider2D>();

        // Its texts and sliders are filled here because ComputerManData.Damage and
        // PlayerDate.Damage write to t_monster and t_player.
        UiControl ui = new GameObject("UiControl").AddComponent<UiControl>();
        ui.t_player = new GameObject("t_player").AddComponent<Text>();
        ui.t_monster = new GameObject("t_monster").AddComponent<Text>();
        ui.playerLife_ui = new GameObject("playerLife_ui").AddComponent<Slider>().gameObject;
        ui.monsterLife_ui = new GameObject("monsterLife_ui").AddComponent<Slider>().gameObject;
        ui.wardLife_ui = new GameObject("wardLife_ui").AddComponent<Slider>().gameObject;
        winUi = ui.winUi = Panel("winUi");
        lostUi = ui.lostUi = Panel("lostUi");

        GameObject player = new GameObject("Player");
        // Aimed shots read this position: from the boss at (6, 6), the player lies along (-6,
        // -12), below and to the left.
        player.transform.position = new Vector3(0, -6, 0);
        Player p = player.AddComponent<Player>();
        player.AddComponent<PlayerDate>();
        p.player_l = player;
        p.shield_ef = Panel("shield_ef");
        p.shield_ef_ahead = Panel("shield_ef_ahead");

        boss = new GameObject("ComputerMan");
        boss.transform.position = new Vector3(6, 6, 0);
        animation = boss.AddComponent<Animation>();
        data = boss.AddComponent<ComputerManData>();
        boss.AddComponent<Aoerdun_Collision>();
        // Must share the boss object, because ComputerManData.Damage finds it with GetComponent to
        // set the dead state.
        computerMan = boss.AddComponent<ComputerMan>();
        computerMan.centrePos = new GameObject("centrePos").transform;

        SceneGameControl control = new GameObject("SceneGameControl").AddComponent<SceneGameControl>();
        // SceneGameControl.Damage reads IDataObj from this object, so it reaches ComputerManData.
        control.monsterData = boss;
        control.boundPos = new GameObject("boundPos");

        // Sixteen bullets round the circle from angle 0, one every 22.5 degrees.
        data.CircleShot = Shot<UbhCircleShot>("CircleShot", bullet, 16).gameObject;
        data.CircleBo = Shot<UbhCircleShot>("CircleBo", bullet, 24).gameObject;
        data.RandomShoot = Shot<UbhRandomShot>("RandomShoot", bullet, 20).gameObject;
        data.QuickShot_cm = Shot<QuickShot_CM>("QuickShot_cm", bullet, 8).gameObject;
        // A count of 0 is harmless here, because Laser_CM never reads m_bulletNum.
        Laser_CM laser = Shot<Laser_CM>("laser_cm", bullet, 0);
        laser.laser = Panel("laser");
        data.laser_cm = laser.gameObject;
        Transition_CM_State1 transition = Shot<Transition_CM_State1>("Transtion_cm_state1", bullet, 0);
        // The transition fires that same 16-bullet CircleShot object, not a copy.
        transition.shots.Add(data.CircleShot);
        data.Transtion_cm_state1 = transition.gameObject;
        // The host UbhCircleShot has 0 bullets, so its own Shot fires none; CircleBullet_CM_State1
        // is added beside it.
        CircleBullet_CM_State1 combine = Shot<UbhCircleShot>("combineBullet_cir_cm_state1", bullet, 0).gameObject.AddComponent<CircleBullet_CM_State1>();
        combine.circleBullet = Shot<UbhCircleShot>("circleBullet", bullet, 12).gameObject;
        combine.circleBo = data.CircleBo;
        data.combineBullet_cir_cm_state1 = combine.gameObject;
        data.TrackBullet_CM_State2 = Shot<TrackBullet_CM_State2>("TrackBullet_CM_State2", bullet, 5).gameObject;
        data.CircleBoMultiple_CM_State2 = Multiple("CircleBoMultiple_CM_State2", bullet).gameObject;
        data.ScatterBullet_CM_State2 = Shot<ScatterBullet_CM_State2>("ScatterBullet_CM_State2", bullet, 12).gameObject;
        FullScreenBullet_CM_State3 fullScreen = Shot<FullScreenBullet_CM_State3>("FullScreenBullet_CM_State3", bullet, 0);
        for (int i = 0; i < 3; i++)
        {
            fullScreen.ranAllShot.Add(Shot<UbhRandomShot>("ranAllShot" + i, bullet, 15).gameObject);
        }
        data.FullScreenBullet_CM_State3 = fullScreen.gameObject;
        BlockadeLaser_CM_State4 blockade = Shot<BlockadeLaser_CM_State4>("BlockadeLaser_CM_State4", bullet, 0);
        for (int i = 0; i < 2; i++)
        {
            // Seven ways round the default 270 degrees, 10 apart: 240, 250, and so on up to 300.
            blockade.wayShot.Add(Shot<UbhNwayShot>("wayShot" + i, bullet, 7).gameObject);
        }
        blockade.blockadeLaser_cm = Panel("blockadeLaser_cm");
        BlockadeLaser_CM grid = blockade.blockadeLaser_cm.AddComponent<BlockadeLaser_CM>();
        grid.xNum = 3;
        grid.yNum = 3;
        grid.laser = new GameObject("gridLaser");
        grid.height = 4;
        grid.weight = 4;
        grid.interval = 4;
        data.BlockadeLaser_CM_State4 = blockade.gameObject;
        data.CircleBoMultiple_CM_State4 = Multiple("CircleBoMultiple_CM_State4", bullet).gameObject;
    }

    static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        prefab.SetActive(false);
        return prefab;
    }

    static GameObject Panel(string name)
    {
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    T Shot<T>(string name, GameObject bullet, int num) where T : Component
    {
        GameObject shotObj = new GameObject(name);
        shotObj.transform.SetParent(boss.transform);
        shotObj.transform.position = boss.transform.position;
        T shot = shotObj.AddComponent<T>();
        // Only UbhBaseShot types get the template and count; for any other T, num is ignored.
        if (shot is UbhBaseShot baseShot)
        {
            baseShot.m_bulletPrefab = bullet;
            baseShot.m_bulletNum = num;
        }
        return shot;
    }

    CircleBoMultiple_CM Multiple(string name, GameObject bullet)
    {
        CircleBoMultiple_CM multiple = Shot<CircleBoMultiple_CM>(name, bullet, 0);
        // Four rings of 10, each 36 degrees apart and offset 0, 9, 18 and 27 degrees, interleave
        // into 40 bullets every 9 degrees.
        for (int i = 0; i < 4; i++)
        {
            UbhCircleShot ring = Shot<UbhCircleShot>(name + "_" + i, bullet, 10);
            ring.angleOffset = i * 9;
            multiple.CircleBoMultiple.Add(ring.gameObject);
        }
        return multiple;
    }

    /// <summary>
    /// Plays one frame and raises the attack clip's event on the frame the clip starts, and again
    /// each time the playing clip's time passes a whole number, as a looping clip's event fires
    /// on every cycle.
    /// </summary>
    public void Step(float deltaTime)
    {
        Engine.Step(deltaTime);
        bool playing = animation.IsPlaying("attack");
        // The indexer creates a missing state at 0, so this reads 0 before the clip ever plays.
        float t = animation["attack"].normalizedTime;
        // Fires when the clip starts, when it rewinds, or when it crosses a whole number: at 0.02
        // s frames, going from 0.99 to 1.01 gives (int) 0 and then 1.
        if (playing && (!attackWasPlaying || t < attackTime || (int)t > (int)attackTime))
        {
            boss.SendMessage("ComputerManAttack");
        }
        attackWasPlaying = playing;
        attackTime = t;
    }

    /// <summary>
    /// A player bullet from the pool entering the boss's trigger.
    /// </summary>
    public void HitBoss()
    {
        // The pool is keyed by the prefab name, PlayerBullet; a free copy is reused, otherwise one
        // is instantiated.
        GameObject bullet = GameObjectPoolManager.Instance.GetObj(playerBulletPrefab);
        // SendMessage calls OnTriggerEnter2D on each boss component that defines it.
        boss.SendMessage("OnTriggerEnter2D", bullet.GetComponent<Collider2D>());
    }

    /// <summary>
    /// FindObjectsOfType skips inactive objects, so only live bullets count.
    /// </summary>
    public static int BulletsAlive() => Object.FindObjectsOfType<UbhBullet>().Length;
}
