using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One pool: inactive copies of prefab kept under this object until GetObj hands one out again.
/// </summary>
public class BaseGameObjectPool : MonoBehaviour
{
    public GameObject prefab;

    private readonly Queue<GameObject> freeObjs = new Queue<GameObject>();

    public GameObject Get()
    {
        GameObject obj = null;
        while (obj == null && freeObjs.Count > 0)
        {
            obj = freeObjs.Dequeue();
        }
        if (obj == null)
        {
            obj = Instantiate(prefab);
            obj.name = prefab.name;
            KeepUnderPool(obj);
        }
        obj.SetActive(true);
        return obj;
    }

    public void Remove(GameObject obj)
    {
        obj.SetActive(false);
        KeepUnderPool(obj);
        if (!freeObjs.Contains(obj))
        {
            freeObjs.Enqueue(obj);
        }
    }

    /// <summary>
    /// A copy sits under this pool's object unless its IBulletObj says it need not.
    /// </summary>
    private void KeepUnderPool(GameObject obj)
    {
        IBulletObj bullet = obj.GetComponent<IBulletObj>();
        if (bullet == null || !bullet.Is_notParent())
        {
            obj.transform.SetParent(transform);
        }
    }
}
