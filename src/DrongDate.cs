/*
 * Holds the Drong monster's hit points. Damage subtracts from them and writes the new value to the
 * monster UI text, and at 0 or below it puts Drong into its dead state; GetHp reads the value.
 */
using UnityEngine;

public class DrongDate : Singleton<DrongDate>,IDataObj
{
    public float hp = 100;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Damage(int d)
    {
        hp -= d;
        Singleton<UiControl>.Instance.t_monster.text = hp.ToString();

        if (hp <= 0)
        {
            Singleton<Drong>.Instance.ds = DrongState.dead;
        }
    }

    public float GetHp()
    {
        return hp;
    }
}
