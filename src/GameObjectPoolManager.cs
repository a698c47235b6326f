using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools by name, each an object under this one carrying a BaseGameObjectPool. Copies are named
/// after their prefab, so an object goes back to the pool it came from.
/// </summary>
public class GameObjectPoolManager : Singleton<GameObjectPoolManager>
{
    private readonly Dictionary<string, BaseGameObjectPool> pools = new Dictionary<string, BaseGameObjectPool>();

    public T CreatGameObjectPool<T>(string poolName) where T : BaseGameObjectPool
    {
        GameObject poolObj = new GameObject(poolName);
        poolObj.transform.SetParent(transform);
        T pool = poolObj.AddComponent<T>();
        pools[poolName] = pool;
        return pool;
    }

    /// <summary>
    /// An inactive copy from the prefab's pool, else a new one, made active.
    /// </summary>
    public GameObject GetObj(GameObject prefab)
    {
        BaseGameObjectPool pool = GetPool(prefab.name);
        pool.prefab = prefab;
        return pool.Get();
    }

    /// <summary>
    /// Makes the object inactive and keeps it in the pool of its name.
    /// </summary>
    public void RemoveGameObject(GameObject obj)
    {
        GetPool(obj.name).Remove(obj);
    }

    private BaseGameObjectPool GetPool(string poolName)
    {
        if (pools.TryGetValue(poolName, out BaseGameObjectPool pool))
        {
            return pool;
        }
        return CreatGameObjectPool<BaseGameObjectPool>(poolName);
    }
}
