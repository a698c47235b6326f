/*
 * A scene-wide singleton that only holds four GameObject references and has no behaviour.
 */
using UnityEngine;

public class AudioControl : Singleton<AudioControl>
{
    public GameObject melee;

    public GameObject circleWave;

    public GameObject quickShoot;

    public GameObject wushi_baozha;
}
