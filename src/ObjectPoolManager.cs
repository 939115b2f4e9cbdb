/*
 * Keeps one process-wide registry that maps each PoolType to an ObjectPool and forwards spawn,
 * destroy, reset and clear requests to the matching pool. The registry is created lazily on first
 * access to Instance, and pools are registered through CreatePool. Clear empties the registry, so
 * the same types can be registered again afterwards.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ObjectPoolManager
{
    public Dictionary<PoolType, ObjectPool> objectsPool;

    private static ObjectPoolManager instance = null;
	
    /// <summary>
    /// Builds the instance and its dictionary together on first access, so objectsPool is never
    /// null when it is reached through Instance.
    /// </summary>
    public static ObjectPoolManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ObjectPoolManager();
                instance.objectsPool = new Dictionary<PoolType, ObjectPool>();
            }

            return instance;
        }
    }
    
    /// <summary>
    /// The first pool registered for a type wins; later calls with the same type are ignored.
    /// </summary>
    public void CreatePool(PoolType type, ObjectPool pool)
    {
        if (!objectsPool.ContainsKey(type))
        {
            objectsPool.Add(type, pool);
        }
    }
    
    public void Reset()
    {
        foreach (KeyValuePair<PoolType, ObjectPool> entry in objectsPool)
        {
            entry.Value.Reset();
        }
    }

    public void Clear()
    {
        foreach (KeyValuePair<PoolType, ObjectPool> entry in objectsPool)
        {
            entry.Value.Clear();
        }
        objectsPool.Clear();
    }
    /// <summary>
    /// An unregistered type is logged and yields null instead of throwing.
    /// </summary>
    public ObjectPool GetPool(PoolType type)
    {
        try
        {
            return objectsPool[type];
        }
        catch
        {
            Debug.Log(type);
        }
        return null;
    }

    /// <summary>
    /// Skips the call entirely while no pool at all is registered, and spawns with identity
    /// rotation.
    /// </summary>
    public void Spawn(PoolType type, Vector3 instantiateVector)
    {
        if (Instance.objectsPool.Any())
        {
            Instance.GetPool(type).Spawn(instantiateVector, Quaternion.identity);
        }
    }

    public void Destroy(PoolType type, GameObject target)
    {
        if (Instance.objectsPool.Any())
        {
            Instance.GetPool(type).Destroy(target);
        }
    }
}
