using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Copies of one prefab for reuse. Spawn takes a free copy, or makes a new one when none is free;
/// Destroy deactivates a spawned copy and frees it.
/// </summary>
public class ObjectPool
{
    readonly GameObject _prefab;
    readonly Action<GameObject> _onCreate;
    readonly List<GameObject> _all = new List<GameObject>();
    readonly Stack<GameObject> _free = new Stack<GameObject>();
    readonly HashSet<GameObject> _spawned = new HashSet<GameObject>();

    public ObjectPool(GameObject prefab, int size, Action<GameObject> onCreate)
    {
        _prefab = prefab;
        _onCreate = onCreate;
        for (int i = 0; i < size; ++i)
        {
            var go = Create();
            if (go == null)
            {
                break;
            }
            go.SetActive(false);
            _free.Push(go);
        }
    }

    GameObject Create()
    {
        if (_prefab == null)
        {
            return null;
        }
        var go = UnityEngine.Object.Instantiate(_prefab) as GameObject;
        if (go != null)
        {
            _all.Add(go);
            if (_onCreate != null) _onCreate(go);
        }
        return go;
    }

    /// <summary>
    /// Returns null when the pool has no prefab.
    /// </summary>
    public GameObject Spawn(Vector3 position, Quaternion rotation)
    {
        GameObject go = null;
        // Copies destroyed from outside (a scene change) are skipped.
        while (go == null && _free.Count > 0)
        {
            go = _free.Pop();
        }
        if (go == null)
        {
            go = Create();
        }
        if (go == null)
        {
            return null;
        }
        go.transform.position = position;
        go.transform.localRotation = rotation;
        _spawned.Add(go);
        go.SetActive(true);
        return go;
    }

    /// <summary>
    /// An object that is not spawned from this pool, or already freed, is left alone.
    /// </summary>
    public void Destroy(GameObject go)
    {
        if (go == null || !_spawned.Remove(go))
        {
            return;
        }
        go.SetActive(false);
        _free.Push(go);
    }

    /// <summary>
    /// Frees every spawned copy.
    /// </summary>
    public void Reset()
    {
        foreach (var go in new List<GameObject>(_spawned))
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Destroys every copy; the pool then makes new ones on Spawn.
    /// </summary>
    public void Clear()
    {
        foreach (var go in _all)
        {
            if (go != null) UnityEngine.Object.Destroy(go);
        }
        _all.Clear();
        _free.Clear();
        _spawned.Clear();
    }
}
