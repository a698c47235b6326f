/*
 * Fires this object's attacks, each handler taking a string key where uu, ud, m, du or dd picks
 * one of five shootPos markers. Attacks 1 and 5 take a pooled copy of a prefab, place it on the
 * marker and turn it toward the player. Attack 6 moves one shared object to the marker and fires
 * it outward through One_type4. Attack 4 drops a pooled copy at this object's position, and attack
 * 7 fires a fixed object through One_type1.
 */
using Person;
using System.Collections.Generic;
using UnityEngine;

public class WuShiEvent : MonoBehaviour
{
    /// <summary>
    /// Prefab passed to the pool by DaoAttack1_change; each call takes a separate copy.
    /// </summary>
    public GameObject bullet_attack1;
    /// <summary>
    /// Prefab pooled by DaoAttack5_change the same way.
    /// </summary>
    public GameObject bullet_attack5;
    /// <summary>
    /// Prefab pooled by Attack4_shoot.
    /// </summary>
    public GameObject bullet_attack4;

    /// <summary>
    /// Scene object whose One_type1 component fires in Attack7_shoot; no copy is made, so it must
    /// already carry that component.
    /// </summary>
    public GameObject bullet_attack7Shoot;
    //攻击6
    public GameObject bullet_attack6;
    /// <summary>
    /// One shared object, not a pooled copy: each Attack6Shoot_change call moves it to the chosen
    /// point and fires it again, so a later call repositions the same object.
    /// </summary>
    public GameObject bullet_attack6Shoot;


    /// <summary>
    /// Needs at least five entries; the keys uu, ud, m, du and dd pick indexes 0 to 4 in every
    /// handler below.
    /// </summary>
    public List<GameObject> shootPos;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Attack7_shoot()
    {
        bullet_attack7Shoot.GetComponent<One_type1>().Shot();   
    }

    public void Attack4_shoot(string s)
    {
        // Only the position is set here; rotation is left as the pool returns it, so this shot is
        // not aimed.
        Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack4).transform.position  = gameObject.transform.position;

    }
    //攻击6
    public void Attack6Shoot_change(string s)
    {
        // Any key other than the five listed fires nothing.
        if (s == "uu")
        {
            // Direction runs from this object out to the shoot point: self at (0,0) and point at
            // (2,0) give (1,0).
            var fDir = -(gameObject.transform.position - shootPos[0].transform.position).normalized;
            bullet_attack6Shoot.transform.position = shootPos[0].transform.position;
            bullet_attack6Shoot.GetComponent<One_type4>().Shot(fDir);


        }
        else if (s == "ud")
        {
            var fDir = -(gameObject.transform.position - shootPos[1].transform.position).normalized;
            bullet_attack6Shoot.transform.position = shootPos[1].transform.position;
            bullet_attack6Shoot.GetComponent<One_type4>().Shot(fDir);
        }
        else if (s == "m")
        {
            var fDir = -(gameObject.transform.position - shootPos[2].transform.position).normalized;
            bullet_attack6Shoot.transform.position = shootPos[2].transform.position;
            bullet_attack6Shoot.GetComponent<One_type4>().Shot(fDir);

        }
        else if (s == "du")
        {
            var fDir = -(gameObject.transform.position - shootPos[3].transform.position).normalized;
            bullet_attack6Shoot.transform.position = shootPos[3].transform.position;
            bullet_attack6Shoot.GetComponent<One_type4>().Shot(fDir);

        }
        else if (s == "dd")
        {
            var fDir = -(gameObject.transform.position - shootPos[4].transform.position).normalized;
            bullet_attack6Shoot.transform.position = shootPos[4].transform.position;
            bullet_attack6Shoot.GetComponent<One_type4>().Shot(fDir);

        }

    }
    public void DaoAttack1_change(string s)
    {
        // Same key-to-index mapping as Attack6Shoot_change; an unknown key spawns nothing.
        if (s == "uu")
        {
            // Unlike attack 6, each call takes its own pooled copy of the prefab.
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack1);
            obj.transform.position = shootPos[0].transform.position;
            // Negating obj minus player gives player minus obj, so obj at (1,1) and player at
            // (4,5) give (0.6,0.8), pointing at the player.
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            // Setting the local right axis along fDir turns the bullet to face the player; z comes
            // from this object's right axis, not from fDir.
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);
        }
        else if (s == "ud")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack1);
            obj.transform.position = shootPos[1].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);
        }
        else if (s == "m")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack1);
            obj.transform.position = shootPos[2].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);

        }
        else if (s == "du")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack1);
            obj.transform.position = shootPos[3].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);

        }
        else if (s == "dd")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack1);
            obj.transform.position = shootPos[4].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);

        }
    }
    /// <summary>
    /// Same as DaoAttack1_change but with bullet_attack5; the du and dd branches also log the
    /// direction.
    /// </summary>
    public void DaoAttack5_change(string s)
    {
        if (s == "uu")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack5);
            obj.transform.position = shootPos[0].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);
        }
        else if (s == "ud")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack5);
            obj.transform.position = shootPos[1].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);

        }
        else if (s == "m")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack5);
            obj.transform.position = shootPos[2].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);

        }
        else if (s == "du")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack5);
            obj.transform.position = shootPos[3].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);
            Debug.Log("fff2" + fDir);

        }
        else if (s == "dd")
        {
            GameObject obj = Singleton<GameObjectPoolManager>.Instance.GetObj(bullet_attack5);
            obj.transform.position = shootPos[4].transform.position;
            var fDir = -(obj.transform.position - Singleton<Player>.Instance.transform.position).normalized;
            obj.transform.right = new Vector3(fDir.x, fDir.y, gameObject.transform.right.z);
            Debug.Log("fff2" + fDir);

        }
    }
}
