using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the chosen gun skills across scenes.
/// </summary>
public class DataCache : Singleton<DataCache>
{
    public List<GameObject> skills_gun = new List<GameObject>();

    public void CopyList_skillGun(List<GameObject> list)
    {
        skills_gun = new List<GameObject>(list);
    }
}
