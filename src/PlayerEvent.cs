/*
 * A scene-wide singleton holding one Vector2, shockDir, with no behaviour of its own.
 */
using UnityEngine;

public class PlayerEvent : Singleton<PlayerEvent>
{
    public Vector2 shockDir;
}
