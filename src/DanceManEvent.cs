/*
 * Holds references to bullet emitter objects and exposes one public parameterless method per
 * attack. Each method calls Shot on the One_type1 component of its matching object. Start and
 * Update are empty, so the class acts only when those methods are called from elsewhere.
 */
using System.Collections.Generic;
using UnityEngine;

public class DanceManEvent : MonoBehaviour
{
    /// <summary>
    /// Each bullet_attackN field is fired by AttackN_shoot. These must be assigned objects carrying
    /// One_type1; otherwise the matching method fails when called.
    /// </summary>
    public GameObject bullet_attack1;
    public GameObject bullet_attack2;
    public GameObject bullet_attack3;
    public GameObject bullet_attack4;
    public GameObject bullet_attack5;
    public GameObject bullet_attack6;
    public GameObject bullet_attack7;
    public GameObject bullet_attack8;
    public GameObject bullet_attack9;
    /// <summary>
    /// Attack 10 has two emitters, both fired by Attack10_shoot.
    /// </summary>
    public GameObject bullet_attack10_0;
    public GameObject bullet_attack10_1;
    public GameObject bullet_attack11;
    public GameObject bullet_attack12;
    public GameObject bullet_attack13;
    public GameObject bullet_attack14;
    public GameObject bullet_attack15;
    public GameObject bullet_attack16;
    public GameObject bullet_attack17;
    public GameObject bullet_attack18;

    /// <summary>
    /// A second group of four emitters, fired by the AttackN_shoot2 methods.
    /// </summary>
    public GameObject bullet2_attack1;
    public GameObject bullet2_attack2;
    public GameObject bullet2_attack3;
    public GameObject bullet2_attack4;

    public List<GameObject> shootPos;






    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }




    public void Attack1_shoot()
    {
        // GetComponent runs on every call, so One_type1 must be present when the attack fires, not
        // only at start.
        bullet_attack1.GetComponent<One_type1>().Shot();
    }

    public void Attack2_shoot()
    {
        bullet_attack2.GetComponent<One_type1>().Shot();
    }

    public void Attack3_shoot()
    {
        bullet_attack3.GetComponent<One_type1>().Shot();
    }

    public void Attack4_shoot()
    {
        bullet_attack4.GetComponent<One_type1>().Shot();
    }

    public void Attack5_shoot()
    {
        bullet_attack5.GetComponent<One_type1>().Shot();
    }

    public void Attack6_shoot()
    {
        bullet_attack6.GetComponent<One_type1>().Shot();
    }

    public void Attack7_shoot()
    {
        bullet_attack7.GetComponent<One_type1>().Shot();
    }

    public void Attack8_shoot()
    {
        bullet_attack8.GetComponent<One_type1>().Shot();
    }

    public void Attack9_shoot()
    {
        bullet_attack9.GetComponent<One_type1>().Shot();
    }


    public void Attack10_shoot()
    {
        // Both emitters fire within the same call, _0 first, so the two volleys start on the same
        // frame.
        bullet_attack10_0.GetComponent<One_type1>().Shot();
        bullet_attack10_1.GetComponent<One_type1>().Shot();
    }

    public void Attack11_shoot()
    {
        bullet_attack11.GetComponent<One_type1>().Shot();
    }

    public void Attack12_shoot()
    {
        bullet_attack12.GetComponent<One_type1>().Shot();
    }

    public void Attack13_shoot()
    {
        bullet_attack13.GetComponent<One_type1>().Shot();
    }

    public void Attack14_shoot()
    {
        bullet_attack14.GetComponent<One_type1>().Shot();
    }

    public void Attack15_shoot()
    {
        bullet_attack15.GetComponent<One_type1>().Shot();
    }

    public void Attack16_shoot()
    {
        bullet_attack16.GetComponent<One_type1>().Shot();
    }


    public void Attack1_shoot2()
    {
        // Same pattern as the first group, but reading from the bullet2 fields.
        bullet2_attack1.GetComponent<One_type1>().Shot();
    }

    public void Attack2_shoot2()
    {
        bullet2_attack2.GetComponent<One_type1>().Shot();
    }

    public void Attack3_shoot2()
    {
        bullet2_attack3.GetComponent<One_type1>().Shot();
    }

    public void Attack4_shoot2()
    {
        bullet2_attack4.GetComponent<One_type1>().Shot();
    }
}
