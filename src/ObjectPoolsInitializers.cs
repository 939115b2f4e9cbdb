/*
 * Scene component that holds the prefab and size for each of five pool types and registers them
 * with ObjectPoolManager when InitializeObjectPools is called. Awake publishes this component as
 * the static Instance. OnDestroy clears every registered pool so that a later scene can register
 * fresh ones.
 */
using UnityEngine;

public class ObjectPoolsInitializers : MonoBehaviour
{
	

	public GameObject tileBuilder = null;

    public GameObject tileObject = null;

    public GameObject roleObject = null;

	public GameObject landObject = null;

	public GameObject tarpObject = null;

	public int tileBuilderPoolSize = 1;

    public int tileObjectPoolSize = 1;

    public int roleObjectPoolSize = 1;

	public int landObjectPoolSize = 1;

	public int tarpObjectPoolSize = 1;

	public static ObjectPoolsInitializers Instance;

	void Awake()
	{
        Instance = this;
	}

	void OnDestroy()
	{
		ObjectPoolManager.Instance.Clear();
	}

	/// <summary>
	/// Has to be called explicitly; since CreatePool ignores known types, calling it twice without
	/// a Clear in between keeps the first pools.
	/// </summary>
	public void InitializeObjectPools()
	{
        ObjectPoolManager.Instance.CreatePool(PoolType.TileMapBuilder, GetPool(tileBuilder, tileBuilderPoolSize));
        ObjectPoolManager.Instance.CreatePool(PoolType.TileObject, GetPool(tileObject, tileObjectPoolSize));
        ObjectPoolManager.Instance.CreatePool(PoolType.RoleObject, GetPool(roleObject, roleObjectPoolSize));
		ObjectPoolManager.Instance.CreatePool(PoolType.LandObject, GetPool(landObject, landObjectPoolSize));
		ObjectPoolManager.Instance.CreatePool(PoolType.TarpObject, GetPool(tarpObject, tarpObjectPoolSize));
    }

    /// <summary>
    /// Each pool is given a callback that does nothing.
    /// </summary>
    public ObjectPool GetPool(GameObject poolGameObject, int poolSize)
	{
        return new ObjectPool(poolGameObject, poolSize, delegate (GameObject go) {});
	}


}
