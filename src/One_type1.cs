using UnityEngine;

/// <summary>
/// A fan centred on the player's direction from the emitter.
/// </summary>
public class One_type1 : One_type4
{
    public override void Shot()
    {
        Shot(Singleton<Player>.Instance.transform.position - transform.position);
    }
}
