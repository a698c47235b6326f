/*
 * Controls a melee-and-magic monster with a small state machine in Update. It always faces the
 * player, aims shootPos away from them and walks toward them. In range it switches to a melee
 * attack, and after interval_mofa seconds of walking it switches to a cast. It returns to walking
 * when the Animator reports the matching clip finished, and a cast also waits for shot_over, which
 * StatrShot clears and OverShot sets. DrongDate switches it to dead.
 */
using UnityEngine;

public class Drong : Singleton<Drong>
{
    public GameObject player;

    public GameObject mofa_DarkBall;

    public GameObject mofa_PosionBall;


    public GameObject mofa_DarkLight;

    public GameObject shootPos;


    public GameObject bu_mofa1;

    public GameObject bu_mofa2;

    public GameObject bu_mofa3;

    public GameObject combineBullet_1;

    public GameObject dataObj;
  
    public float speed;

    public float interval_mofa = 3f;

    public float attack_dis = 2f;

    /// <summary>
    /// True when no cast shot is in progress; the mofa state cannot end while this is false.
    /// </summary>
    public bool shot_over = true;

    Animator ani;

    public DrongState ds;

    /// <summary>
    /// Seconds walked since the last cast. It grows only in the walk state and resets only when a
    /// cast starts, so walking done before an attack still counts.
    /// </summary>
    public float time_temp;

    BaseGameObjectPool m_spherePool;
    // Start is called before the first frame update
    void Start()
    {
        // Registers a pool named SpherePool whose prefab is mofa_DarkLight.
        m_spherePool = GameObjectPoolManager.Instance.CreatGameObjectPool<BaseGameObjectPool>("SpherePool");
        m_spherePool.prefab = mofa_DarkLight;

        ani = gameObject.GetComponent<Animator>();
        ani.SetBool("run", false);
        AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);
        if (info.normalizedTime >= 1 && info.IsName("attack1"))
        {
            ani.SetBool("attack1", false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // shootPos's up axis points from the player toward shootPos, that is, away from the
        // player.
        shootPos.transform.up = -(player.transform.position - shootPos.transform.position).normalized;
        //改变方向
        if (player.transform.position.x > transform.position.x)
        {
            // Yaw 0 faces right when the player is further right; otherwise yaw 180 mirrors it,
            // which includes equal x.
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
        if (ds == DrongState.walk)
        {
            float s = Vector3.Distance(player.transform.position, transform.position);
            time_temp += Time.deltaTime;
            // The range check comes before the cast timer, so in range the monster attacks even
            // when a cast is due.
            if (s <= attack_dis)
            {
                ds = DrongState.attack;
            }
            else if (time_temp>= interval_mofa)
            {
                time_temp = 0;
                ds = DrongState.mofa;
            }
            else
            {
                Vector3 v = (player.transform.position - transform.position).normalized;

                transform.position += v * speed * Time.deltaTime;
            }
        }
        else if (ds == DrongState.attack)
        {
            ani.SetBool("attack",true);
            AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);
            // normalizedTime 1 means the attack state has played once; the IsName check stops time
            // left over from another state from ending it.
            if(info.normalizedTime >= 1 && info.IsName("attack"))
            {
                ds = DrongState.walk;
                ani.SetBool("attack", false);
            }
        }
        else if (ds == DrongState.mofa)
        {
            ani.SetBool("mofa", true);
            AnimatorStateInfo info = ani.GetCurrentAnimatorStateInfo(0);
            if (info.normalizedTime >= 1 && info.IsName("mofa") && shot_over)
            {
                ds = DrongState.walk;
                ani.SetBool("mofa", false);
            }
        }
        else if (ds == DrongState.dead)
        {
            ani.SetBool("dead", true);
        }
    }

    public void MofaShoot()
    {
        // All three ranges fire the same combined bullet, so the roll does not change the result.
        int r = Random.Range(0, 100);

        if(r>=0&& r < 45)
        {
            combineBullet_1.GetComponent<CombineBullet>().Shot();
        }
        else if(r >=45 && r < 80)
        {
            combineBullet_1.GetComponent<CombineBullet>().Shot();
        }
        else 
        {
            combineBullet_1.GetComponent<CombineBullet>().Shot();
        }
        
    }

    public void AttackEvent()
    {
        // The hit deals 4 damage only if the player is within 3 units when this runs.
        if (Vector3.Distance(player.transform.position, transform.position) < 3)
        {
            Singleton<PlayerDate>.Instance.Damage(4);
        }
        Debug.Log("attack");
    }

    public void OtherEvent(int a_num)
    {
        Debug.Log("ss");
    }

    public void OverShot()
    {
        shot_over = true;
    }

    public void StatrShot()
    {
        shot_over = false;
    }
}
