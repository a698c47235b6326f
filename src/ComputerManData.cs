/*
 * Damage subtracts the hit, writes the new hp to UiControl's monster text and, at 0 or below, puts
 * ComputerMan into its dead move state; the shot fields are filled by whoever builds the scene.
 */
using UnityEngine;

/// <summary>
/// ComputerMan's health and the shot objects its skills fire; at hp 0 the boss is dead.
/// </summary>
public class ComputerManData : MonoBehaviour, IDataObj
{
    public float hp = 100;

    public GameObject CircleShot;
    public GameObject CircleBo;
    public GameObject RandomShoot;
    public GameObject QuickShot_cm;
    public GameObject laser_cm;
    public GameObject Transtion_cm_state1;
    public GameObject combineBullet_cir_cm_state1;
    public GameObject TrackBullet_CM_State2;
    public GameObject CircleBoMultiple_CM_State2;
    public GameObject ScatterBullet_CM_State2;
    public GameObject FullScreenBullet_CM_State3;
    public GameObject BlockadeLaser_CM_State4;
    public GameObject CircleBoMultiple_CM_State4;

    public void Damage(int d)
    {
        hp -= d;
        Singleton<UiControl>.Instance.t_monster.text = hp.ToString();

        // Overshoot counts: hp 1 hit for 3 gives -2 and still sets dead, which needs a ComputerMan
        // on this object.
        if (hp <= 0)
        {
            GetComponent<ComputerMan>().cMMoveState = ComputerMan.CMMoveState.dead;
        }
    }

    public float GetHp()
    {
        return hp;
    }
}
