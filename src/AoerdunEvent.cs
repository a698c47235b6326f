/*
 * Fires the boss's attack patterns, each public method triggering one emitter component, playing a
 * sound through the AudioControl singleton, or taking a bullet from the pool and placing it at a
 * spawn point. Two flags carry state between calls. is_endShoot makes Shoot_EndShoot run its
 * two-stage sequence only on the first call. is_randomShoot makes RilfeShoot_change start the
 * random emitter once, until RilfeShoot_over clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AoerdunEvent : MonoBehaviour
{
    public GameObject bullet2;
    public GameObject huan;
    public GameObject bullet_tri;
    public Transform melleePos;
    public Transform kickPos;
    public GameObject circleShoot;
    public GameObject circleShoot_kick;
    public GameObject randomShoot;
    public GameObject wayShoot;
    public GameObject quickShoot;
    public GameObject traceShoot;
    public GameObject gridShoot;
    public GameObject circle_state2Shoot;
    public GameObject circleTrun_state2Shoot;
    /// <summary>
    /// Needs at least five entries, because the position codes "uu", "ud", "m", "du" and "dd" index
    /// it as 0 to 4.
    /// </summary>
    public List<GameObject> walkGunPos;

    /// <summary>
    /// True once RilfeShoot_change has started the random emitter; only RilfeShoot_over sets it
    /// back to false.
    /// </summary>
    public bool is_randomShoot = false;

    /// <summary>
    /// Set by the first Shoot_EndShoot call and never reset in this class.
    /// </summary>
    public bool is_endShoot = false;
    void Start()
    {
    }

    void Update()
    {
        
    }

    public void Shoot_GridShoot()
    {
        gridShoot.GetComponent<One_type3>().Shot();
    }
    public void Shoot_TraceShoot()
    {
        traceShoot.GetComponent<One_type1>().Shot();
    }
    public void Shoot_EndShoot()
    {
        // After the first call, each later call only fires the grid emitter and does not replay
        // the circle sequence.
        if (is_endShoot == true)
        {
            gridShoot.GetComponent<One_type3>().Shot();
            return;
        }
        // The coroutine is started before the flag is set, so the sequence runs exactly once for
        // this component.
        StartCoroutine(EndShoot());
        is_endShoot = true;
    }
    /// <summary>
    /// Fires the circle emitter, waits three seconds of scaled game time, then fires the turning
    /// circle emitter.
    /// </summary>
    IEnumerator EndShoot()
    {
        circle_state2Shoot.GetComponent<One_type1>().Shot();
        yield return new WaitForSeconds(3);
        circleTrun_state2Shoot.GetComponent<One_type1>().Shot();
    }
    public void Shoot_bullet2_1()
    {
        Singleton<AudioControl>.Instance.melee.GetComponent<AudioSource>().Play();
        wayShoot.GetComponent<UbhNwayShot>().Shot();
    }

    public void Kick_huan()
    {
        // The emitter is moved to kickPos before firing, so the pattern starts from the kick
        // point.
        circleShoot_kick.transform.position = kickPos.position;
        circleShoot_kick.GetComponent<UbhCircleShot>().Shot();
    }
    /// <summary>
    /// Laser事件
    /// </summary>
    public void LaserShoot(string s)
    {
        // Each code places one pooled bullet at its spawn point, for example "m" uses
        // walkGunPos[2]; an unknown code spawns nothing.
        if (s == "uu")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[0].transform.position;
            return;
        }
        if (s == "ud")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[1].transform.position;
            return;
        }
        if (s == "m")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[2].transform.position;
            return;
        }
        if (s == "du")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[3].transform.position;
            return;
        }
        if (s == "dd")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[4].transform.position;
            return;
        }
    }

    public void CircleAhead()
    {
        
    }
    public void CircleShoot()
    {
        circleShoot.GetComponent<UbhCircleShot>().Shot();
        Singleton<AudioControl>.Instance.circleWave.GetComponent<AudioSource>().Play();

    }

    public void QuickShoot()
    {
        quickShoot.GetComponent<UbhNwayShot>().Shot();
        Singleton<AudioControl>.Instance.quickShoot.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Uses the same code-to-spawn-point mapping and the same pooled bullet as LaserShoot.
    /// </summary>
    public void DaoShoot_change(string s)
    {
        if (s == "uu")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[0].transform.position;
            return;
        }
        if (s == "ud")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[1].transform.position;
            return;
        }
        if (s == "m")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[2].transform.position;
            return;
        }
        if (s == "du")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[3].transform.position;
            return;
        }
        if (s == "dd")
        {
            Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_tri).transform.position = walkGunPos[4].transform.position;
            return;
        }
    }
    public void RilfeShoot_change(string s)
    {
        // Shot is called only when the flag is clear, so repeated calls during one burst only move
        // the already-started emitter. The emitter is started before it is moved, and an unknown
        // code starts it without moving it.
        if (is_randomShoot == false)
        {
            randomShoot.GetComponent<UbhRandomShot>().Shot();
            is_randomShoot = true;
        }
        if (s == "uu")
        {
            randomShoot.transform.position = walkGunPos[0].transform.position;
            return;
        }
        if (s == "ud")
        {
            randomShoot.transform.position = walkGunPos[1].transform.position;
            return;
        }
        if (s == "m")
        {
            randomShoot.transform.position = walkGunPos[2].transform.position;
            return;
        }
        if (s == "du")
        {
            randomShoot.transform.position = walkGunPos[3].transform.position;
            return;
        }
        if (s == "dd")
        {
            randomShoot.transform.position = walkGunPos[4].transform.position;
            return;
        }
    }

    public void RilfeShoot_over()
    {
        // Clearing the flag lets the next RilfeShoot_change call start the random emitter again.
        is_randomShoot = false;
    }
}
