/*
 * Returns its game object to the pool that matches its layer once the camera has moved far enough
 * past it.
 */
using UnityEngine;

public class ObjectRecycle : MonoBehaviour
{
	
	public void Update()
	{
		// Recycles when the camera is more than 70 units ahead on x, e.g. camera at 100 and object
		// at 25 gives 75.
		if(NormalRunView.Instance.NormalRun.CamPos.x - transform.position.x > 70){
           Recycle();
        }
	}	

	public void Recycle()
	{	
		// Layers not listed below fall back to TileObject.
		PoolType type = PoolType.TileObject;
		switch (gameObject.layer)
		{
			case 8:
				type = PoolType.TileObject;
				break;
			case 11:
				type = PoolType.LandObject;
				break;
			case 10:
				type = PoolType.RoleObject;
				break;
			case 9:
				type = PoolType.TileMapBuilder;
				break;
			case 14:
				type = PoolType.TarpObject;
				break;
		}
        ObjectPoolManager.Instance.GetPool(type).Destroy(gameObject);

	}
}
