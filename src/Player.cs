/*
 * A scene-wide singleton whose transform position aimed shots read as the player's position.
 */
using UnityEngine;

public class Player : Singleton<Player>
{
    public GameObject player_l;

    public GameObject shield_ef;

    public GameObject shield_ef_ahead;
}
