using UnityEngine;

/// <summary>
/// Turns the boss to face the player, as Drong does, by 180° about y when the player is to its left.
/// </summary>
public class TurnAixsAnimation : MonoBehaviour
{
    public void TurnDirClose_1()
    {
        transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    public void TurnDir_1()
    {
        if (Singleton<Player>.Instance.transform.position.x > transform.position.x)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
        }
    }
}
