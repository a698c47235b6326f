/*
 * Drives the robot boss as a four-phase state machine that Update runs each frame. Each phase
 * method moves the boss, plays Animation clips and picks a shot by storing that shot's Shot method
 * in the useSkill delegate; ComputerManAttack later invokes whatever was stored. Phases move
 * forward only, as ComputerManData.hp drops to 80, 60 and 40, and ChangeSkill re-rolls the skill
 * within the current phase. The timers timeTemp3 and timeTemp4 and the lastAniClip guard are
 * shared by all phases and skills.
 */
using UnityEngine;

//机械人
public class ComputerMan : MonoBehaviour,IMonster
{
    /// <summary>
    /// Current phase that Update dispatches on; the phase methods only move it forward.
    /// </summary>
    public CMState cMState;

    /// <summary>
    /// The phase methods move or attack only while this is attack; Start sets it.
    /// </summary>
    public CMMoveState cMMoveState;

    /// <summary>
    /// Skill within the current phase; it is set on phase entry and by ChangeSkill.
    /// </summary>
    public CMSkillState cMSkillState;

    public CMSkillName cMSkillName;

    /// <summary>
    /// Sub-step of the chase-and-dash skills: walk toward the player, then romDash in a random
    /// direction.
    /// </summary>
    CMMoveForm cMMoveForm;

    private float timeTemp1;

    private float timeTemp2;

    /// <summary>
    /// Step timer shared by several skills and phases; a skill that begins while it still holds
    /// leftover time reaches its limit sooner.
    /// </summary>
    private float timeTemp3;

    /// <summary>
    /// Second timer, measuring a skill's total length while timeTemp3 paces the steps inside it.
    /// </summary>
    private float timeTemp4;

    public bool is_over1;

    public bool is_over2;

    public bool is_over3;

    public bool is_over4;

    /// <summary>
    /// Set by CombineOver when the State1 combined attack ends; State1 Skill1 clears it and
    /// re-rolls the skill.
    /// </summary>
    public bool combineOver;

    /// <summary>
    /// Point that State1 Skill1 runs to before it starts the combined attack.
    /// </summary>
    public Transform centrePos;

    Animation ani;

    /// <summary>
    /// Name of the clip this script last started. "attack" blocks restarting the attack, and "0"
    /// marks a skill change.
    /// </summary>
    string lastAniClip;

    /// <summary>
    /// Shot chosen by the selector methods below; ComputerManAttack invokes it.
    /// </summary>
    UseSkill useSkill;

    ComputerManData cm_Data;

    /// <summary>
    /// Unit direction of the current random dash.
    /// </summary>
    Vector3 romDashPos;
    // Start is called before the first frame update
    void Start()
    {
        cm_Data = gameObject.GetComponent<ComputerManData>();
        ani = gameObject.GetComponent<Animation>();
        ani.Play("idle");

        // The phase and skill keep their serialized values, which default to State1 and Skill1.
        cMMoveState = CMMoveState.attack;
        cMMoveForm = CMMoveForm.walk;

    }

    // Update is called once per frame
    void Update()
    {
        
        // Exactly one phase method runs per frame.
        if(cMState == CMState.State1)
        {
            State1();
        }
        else if (cMState == CMState.State2)
        {
            State2();
        }
        else if (cMState == CMState.State3)
        {
            State3();
        }
        else if (cMState == CMState.State4)
        {
            State4();
        }
    }

    public void ChangeSkill()
    {
        // r is an int from 0 to 99, so each comparison is a percentage. In State1 and State2, r
        // below 20 gives Skill1 (20%), 20 to 39 gives Skill2 (20%) and the rest give Skill3 (60%).
        int r = Random.Range(0,100);
        float monsterHp = Singleton<SceneGameControl>.Instance.monsterData.GetComponent<IDataObj>().GetHp();
        if(cMState == CMState.State1)
        {
            Debug.Log(r);
            if(r < 20)
            {
                cMSkillState = CMSkillState.Skill1;
            }
            else if(r < 40)
            {
                cMSkillState = CMSkillState.Skill2;
            }
            else
            {
                cMSkillState = CMSkillState.Skill3;
            }
        }
        else if(cMState == CMState.State2)
        {
            if (r < 20)
            {
                cMSkillState = CMSkillState.Skill1;
            }
            else if (r < 40)
            {
                cMSkillState = CMSkillState.Skill2;
            }
            else
            {
                cMSkillState = CMSkillState.Skill3;
            }
        }
        else if (cMState == CMState.State3)
        {
            // State3 picks Skill1 10% of the time and Skill2 otherwise.
            if (r < 10)
            {
                cMSkillState = CMSkillState.Skill1;
            }
            else
            {
                cMSkillState = CMSkillState.Skill2;
            }
        }
        else if(cMState == CMState.State4)
        {
            // State4 always re-rolls to Skill2, so State4's Skill1 runs only once, on entry.
            cMSkillState = CMSkillState.Skill2;
        }
    }

    #region 技能
    //第一阶段
    public void State1()
    {
        // The phase change comes before everything else this frame: at hp 80 or less the boss
        // enters State2 with Skill1 and stops this update.
        if (gameObject.GetComponent<ComputerManData>().hp <= 80)
        {
            cMSkillState = CMSkillState.Skill1;
            cMState = CMState.State2;
            return;
        }
        if (cMMoveState == CMMoveState.attack)
        {
            if(cMSkillState == CMSkillState.Skill1)
            {
                // combineOver is raised from outside when the combined attack ends; consuming it
                // here ends Skill1 and clears the attack guard.
                if (combineOver)
                {
                    lastAniClip = "0";
                    combineOver = false;
                    ChangeSkill();
                    return;
                }
                // directional points from the centre to the boss, so subtracting it moves the boss
                // toward centrePos at 3 units per second.
                float dis = Vector3.Distance(transform.position,centrePos.position);
                Vector3 directional = transform.position - centrePos.position;
                // Within 2 units the boss stops and selects the combined attack every frame, but
                // the attack clip starts only once per skill.
                if (dis < 2f)
                { 
                    CombineBullet_cir_cm_state1();
                    // lastAniClip keeps the attack clip from restarting every frame. Setting it to
                    // "0" on skill change allows the next attack.
                    if (!ani.IsPlaying("attack") && lastAniClip != "attack")
                    {
                        lastAniClip = "attack";
                        Debug.Log("ssa");
                        ani.Play("attack");
                    }
                }
                else
                {
                    lastAniClip = "run";
                    ani.Play("run");
                    transform.position -= directional.normalized * Time.deltaTime * 3;
                }
            }
            else if (cMSkillState == CMSkillState.Skill2)
            {
                // Skill2 lasts 6 seconds in total on timeTemp4, while timeTemp3 alternates 1
                // second of chasing the player with 1 second of dashing.
                timeTemp4 += Time.deltaTime;
                if (timeTemp4 >= 6)
                {
                    lastAniClip = "0";
                    ChangeSkill();
                    timeTemp4 = 0;
                    return;
                }

                if (cMMoveForm == CMMoveForm.walk)
                {
                    lastAniClip = "run";
                    ani.Play("run");
                    Vector3 directional = Player.Instance.transform.position - transform.position;
                    transform.position += directional.normalized * Time.deltaTime * 3;
                    timeTemp3 += Time.deltaTime;
                    if (timeTemp3 >= 1)
                    {
                        timeTemp3 = 0;
                        cMMoveForm = CMMoveForm.romDash;
                        // Random.Range with ints gives -10 to 9 on each axis before normalizing.
                        // If both values are 0 the vector is zero and the boss stays in place for
                        // that dash.
                        romDashPos = new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), 0).normalized;
                        lastAniClip = "dash";
                        ani.Play("dash");
                        Debug.Log("ssaszx");
                        // This only selects the quick shot; firing waits for ComputerManAttack.
                        quietShoot();
                        return;
                    }
                }
                else if (cMMoveForm == CMMoveForm.romDash)
                {
                    // At 6 units per second for 1 second, each dash covers about 6 units.
                    transform.position += romDashPos.normalized * Time.deltaTime*6;
                    timeTemp3 += Time.deltaTime;
                    if (timeTemp3 >= 1)
                    {
                        cMMoveForm = CMMoveForm.walk;
                        timeTemp3 = 0;
                        // Each dash ends by selecting either circleBo or the laser, with equal
                        // odds.
                        if(Random.Range(0, 100) < 50)
                        {
                            lastAniClip = "attack";
                            ani.Play("attack");
                            circleBo();
                        }
                        else
                        {
                            lastAniClip = "attack";
                            ani.Play("attack");
                            diretLight();
                        }
                    }
                }
            }
            else if (cMSkillState == CMSkillState.Skill3)
            {
                // Skill3 lasts 5 seconds. It starts the attack clip with the random shot at most
                // once, because lastAniClip stays "attack" until the skill changes.
                timeTemp3 += Time.deltaTime;
                if (timeTemp3 >= 5)
                {
                    lastAniClip = "0";
                    ChangeSkill();
                    timeTemp3 = 0;
                    return;
                }
                if (ani.IsPlaying("attack")==false&&lastAniClip != "attack")
                {
                    muddleShoot();
                    lastAniClip = "attack";
                    ani.Play("attack");
                }
            }
            else if (cMSkillState == CMSkillState.Skill4)
            {
                // The skill ends once the attack clip reports a full play.
                if (ani.IsPlaying("attack") == true&&ani["attack"].normalizedTime>=1)
                {
                    ChangeSkill();
                }
            }
        }
    }
    //第二阶段
    public void State2()
    {
        // Same hand-over as State1: at hp 60 or less the boss enters State3.
        if (gameObject.GetComponent<ComputerManData>().hp <= 60)
        {
            cMSkillState = CMSkillState.Skill1;
            cMState = CMState.State3;
            return;
        }
        if (cMMoveState == CMMoveState.attack)
        {
            if (cMSkillState == CMSkillState.Skill1)
            {
                // State2 Skill1 runs 4 seconds in total, with a 2-second walk before each 1-second
                // dash.
                timeTemp4 += Time.deltaTime;
                if (timeTemp4 >= 4)
                {
                    lastAniClip = "0";
                    ChangeSkill();
                    timeTemp4 = 0;
                    return;
                }

                if (cMMoveForm == CMMoveForm.walk)
                {
                    lastAniClip = "run";
                    ani.Play("run");
                    Vector3 directional = Player.Instance.transform.position - transform.position;
                    transform.position += directional.normalized * Time.deltaTime * 3;
                    timeTemp3 += Time.deltaTime;
                    if (timeTemp3 >= 2)
                    {
                        timeTemp3 = 0;
                        cMMoveForm = CMMoveForm.romDash;
                        romDashPos = new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), 0).normalized;

                        lastAniClip = "dash";
                        ani.Play("dash");
                        Debug.Log("ssaszx2");
                        // Each dash selects the tracking bullets; the dash ends on the attack clip
                        // with no new shot selection.
                        TrackBullet_CM_State2();
                        return;
                    }
                }
                else if (cMMoveForm == CMMoveForm.romDash)
                {
                    transform.position += romDashPos.normalized * Time.deltaTime * 6;
                    timeTemp3 += Time.deltaTime;
                    if (timeTemp3 >= 1)
                    {
                        cMMoveForm = CMMoveForm.walk;
                        timeTemp3 = 0;
                        lastAniClip = "attack";
                        ani.Play("attack");
                    }
                }
            }
            else if (cMSkillState == CMSkillState.Skill2)
            {
                lastAniClip = "run";
                // PlayQueued adds run after the clips playing now, so an attack clip already
                // running is not cut off.
                ani.PlayQueued("run");
                Vector3 directional = Player.Instance.transform.position - transform.position;
                transform.position += directional.normalized * Time.deltaTime * 3;
                timeTemp3 += Time.deltaTime;
                // After 2 seconds of chasing, this selects the scatter shot and re-rolls in the
                // same frame, so the skill lasts at most 2 seconds.
                if (timeTemp3 >= 2)
                {
                    lastAniClip = "attack";
                    ani.Play("attack");
                    ScatterBullet_CM_State2();
                    lastAniClip = "0";
                    ChangeSkill();
                    timeTemp3 = 0;
                    return;
                }
                
            }
            else if (cMSkillState == CMSkillState.Skill3)
            {
                // Skill3 waits 2 seconds without moving, then selects the multiple circle burst
                // (unless the attack guard is set) and re-rolls.
                timeTemp3 += Time.deltaTime;
                if (timeTemp3 >= 2)
                {
                    if(lastAniClip != "attack")
                    {
                        lastAniClip = "attack";
                        ani.Play("attack");
                        CircleBoMultiple_CM_State2();
                    }
                    
                    lastAniClip = "0";
                    ChangeSkill();
                    timeTemp3 = 0;
                    
                }
            }
        }
    }
    //第三阶段
    public void State3()
    {
        if(cMMoveState == CMMoveState.attack)
        {
            // The hp check sits inside the attack branch, so the hand-over to State4 at hp 40 or
            // less needs cMMoveState to be attack.
            if(gameObject.GetComponent<ComputerManData>().hp <= 40)
            {
                cMSkillState = CMSkillState.Skill1;
                cMState = CMState.State4;
                return;
            }
            // Play on a clip that is already playing does not rewind it, so calling it every frame
            // still lets normalizedTime reach 1 and end the skill.
            if(cMSkillState == CMSkillState.Skill1)
            {
                lastAniClip = "attack";
                ani.Play("attack");
                FullScreenBullet_CM_State3();
                if(ani.IsPlaying("attack")&&ani["attack"].normalizedTime >= 1)
                {
                    ChangeSkill();

                }
            }
            else if (cMSkillState == CMSkillState.Skill2)
            {
                lastAniClip = "run";
                ani.Play("run");
                Vector3 directional = Player.Instance.transform.position - transform.position;
                transform.position += directional.normalized * Time.deltaTime * 3;
                timeTemp3 += Time.deltaTime;
                // Every 3 seconds of chasing, this picks circleBo or the laser at even odds;
                // timeTemp4 ends the skill after 10 seconds.
                if (timeTemp3 >= 3)
                {
                    timeTemp3 = 0;
                    if (Random.Range(0, 100) < 50)
                    {
                        lastAniClip = "attack";
                        ani.Play("attack");
                        circleBo();
                    }
                    else
                    {
                        lastAniClip = "attack";
                        ani.Play("attack");
                        diretLight();
                    }
                }
                timeTemp4 += Time.deltaTime;
                if (timeTemp4 >= 10)
                {
                    timeTemp4 = 0;
                    ChangeSkill();
                }
            }
        }
    }
    //第四阶段
    public void State4()
    {
        // State4 is the last phase and has no hp check. Its skills end when the attack clip
        // finishes or, for Skill4, after 6 seconds.
        if (cMMoveState == CMMoveState.attack)
        {
            if (cMSkillState == CMSkillState.Skill1)
            {
                lastAniClip = "attack";
                ani.Play("attack");
                BlockadeLaser_CM_State4();
                if (ani.IsPlaying("attack") && ani["attack"].normalizedTime >= 1)
                {
                    ChangeSkill();

                }
            }
            else if (cMSkillState == CMSkillState.Skill2)
            {
                lastAniClip = "attack";
                ani.Play("attack");
                CircleBoMultiple_CM_State4();
                if (ani.IsPlaying("attack") && ani["attack"].normalizedTime >= 1)
                {
                    ChangeSkill();

                }
            }
            else if (cMSkillState == CMSkillState.Skill3)
            {
                if (ani.IsPlaying("attack") && ani["attack"].normalizedTime >= 1)
                {
                    ChangeSkill();

                }
            }
            else if (cMSkillState == CMSkillState.Skill4)
            {
                timeTemp3 += Time.deltaTime;
                if (timeTemp3 >= 6)
                {
                    cMMoveForm = CMMoveForm.walk;
                    timeTemp3 = 0;
                    ChangeSkill();
                    return;
                }
            }
        }
    }
    #endregion

    public enum CMState
    {
        State1,
        State2,
        State3,
        State4,
    }

    public enum CMMoveState
    {
        attack,
        dead
    }

    public enum CMMoveForm
    {
        romDash,
        waitCentre,
        walk,
        wait

    }

    public enum CMSkillState
    {
        Skill1,
        Skill2,
        Skill3,//难度最高的技能
        Skill4
    }

    public enum CMSkillName
    {
        circleBullet,
        circleBo,
        muddleShoot,
        quietShoot,
        diretLight,
        traceBullet,
        mulCircleBo,
        fullMuddleShoot
    }

    #region --
    /// <summary>
    /// Fires the shot most recently chosen by a selector; at least one selector must have run since
    /// Start, or useSkill is still null.
    /// </summary>
    public void ComputerManAttack()
    {
        Debug.Log(lastAniClip);
        useSkill();
    }

    /// <summary>
    /// Each selector only stores a Shot method in useSkill, and a later selector overwrites an
    /// earlier one.
    /// </summary>
    public void circleBullet()
    {
        useSkill = cm_Data.CircleShot.GetComponent<UbhCircleShot>().Shot;
    }

    public void circleBo()
    {
        useSkill = cm_Data.CircleBo.GetComponent<UbhCircleShot>().Shot;
    }

    public void muddleShoot()
    {
        useSkill = cm_Data.RandomShoot.GetComponent<UbhRandomShot>().Shot;
    }

    public void quietShoot()
    {
        useSkill = cm_Data.QuickShot_cm.GetComponent<QuickShot_CM>().Shot;
    }

    public void diretLight()
    {
        useSkill = cm_Data.laser_cm.GetComponent<Laser_CM>().Shot;
    }

    public void Transtion_state1()
    {
        useSkill = cm_Data.Transtion_cm_state1.GetComponent<Transition_CM_State1>().Shot;
    }

    public void CombineBullet_cir_cm_state1()
    {
        useSkill = cm_Data.combineBullet_cir_cm_state1.GetComponent<CircleBullet_CM_State1>().Shot;
    }

    public void TrackBullet_CM_State2()
    {
        useSkill = cm_Data.TrackBullet_CM_State2.GetComponent<TrackBullet_CM_State2>().Shot;
    }

    public void quietShoot2()
    {
        
    }

    public void CircleBoMultiple_CM_State2()
    {
        useSkill = cm_Data.CircleBoMultiple_CM_State2.GetComponent<CircleBoMultiple_CM>().Shot;
    }

    public void ScatterBullet_CM_State2()
    {
        useSkill = cm_Data.ScatterBullet_CM_State2.GetComponent<ScatterBullet_CM_State2>().Shot;
    }

    public void FullScreenBullet_CM_State3()
    {
        useSkill = cm_Data.FullScreenBullet_CM_State3.GetComponent<FullScreenBullet_CM_State3>().Shot;
    }

    public void BlockadeLaser_CM_State4()
    {
        useSkill = cm_Data.BlockadeLaser_CM_State4.GetComponent<BlockadeLaser_CM_State4>().Shot;
    }

    public void CircleBoMultiple_CM_State4()
    {
        useSkill = cm_Data.CircleBoMultiple_CM_State4.GetComponent<CircleBoMultiple_CM>().Shot;
    }

    public delegate void UseSkill();
    #endregion

    /// <summary>
    /// CircleBullet_CM_State1 calls this through IMonster when its sequence ends; State1 reads the
    /// flag on its next update.
    /// </summary>
    public void CombineOver()
    {
        Debug.Log("ssaa");
        combineOver = true;
    }
}
