using UnityEngine;

/// <summary>
/// The fight's shared state: the monster's data, the arena bound, and the on-screen controls'
/// move and shield flags. Routes damage to the monster and to the player.
/// </summary>
public class SceneGameControl : Singleton<SceneGameControl>
{
    public GameObject monsterData;

    public GameObject boundPos;

    public bool is_playerMove;

    public Vector2 playerDir;

    public bool is_playerShield;

    public void Damage(int d)
    {
        IDataObj data = monsterData.GetComponent<IDataObj>();
        data.Damage(d);
        if (data.GetHp() <= 0)
        {
            Singleton<UiControl>.Instance.WinUi();
        }
    }

    /// <summary>
    /// While the shield is up and has ward left, the shield takes the hit and the hazard booms.
    /// </summary>
    public void PlayerDamage(GameObject obj)
    {
        PlayerDate playerDate = Singleton<PlayerDate>.Instance;
        if (is_playerShield && playerDate.ward > 0)
        {
            playerDate.ward -= 1;
            obj.GetComponent<IWardObj>().boom();
        }
        else
        {
            playerDate.Damage(1);
        }
    }
}
