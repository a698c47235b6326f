using UnityEngine;

/// <summary>
/// The player's health and shield ward; hp shows on the player text, and the lost panel at 0.
/// </summary>
public class PlayerDate : Singleton<PlayerDate>
{
    public float hp = 100;

    public float hp_in = 100;

    public float ward = 100;

    public float ward_in = 100;

    public void Damage(int d)
    {
        hp -= d;
        Singleton<UiControl>.Instance.t_player.text = hp.ToString();

        if (hp <= 0)
        {
            Singleton<UiControl>.Instance.LostUi();
        }
    }
}
