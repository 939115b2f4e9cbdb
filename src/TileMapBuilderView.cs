/*
 * Builds a tile map into the scene a step at a time from pooled objects. BuildExecuted loads the
 * map for the builder's map id and index, resets the cursors, fetches the pools, and maps tile ids
 * to sprite names and tile data before setting IsBuilding. Update then calls Building each frame,
 * which runs Speed steps. Each step places one cell of every layer and one object of every group.
 * When both report done in the same step, it clears IsBuilding and invokes BuildDoneCallBack.
 * OnDestroy clears IsBuilding and drops the map data.
 */
using UnityEngine;
using System.Collections.Generic;

public class TileMapBuilderView : TileMapBuilderViewViewBase
{
    public delegate void OnBuildDone();
    public OnBuildDone BuildDoneCallBack;
	StTileMap.Map _map;
    Dictionary<int, string> _dicSprite = new Dictionary<int, string>();
    Dictionary<int, StTileMap.Tile> _dicTile = new Dictionary<int, StTileMap.Tile>();
	/// <summary>
	/// Every spawned tile or object lowers this by 0.001 first, so no two spawns in a build share a
	/// z.
	/// </summary>
	float _baseZ;
	/// <summary>
	/// Map height in pixels, used to flip y because map rows count downward while world y counts
	/// upward.
	/// </summary>
	float _maxHeight;
    /// <summary>
    /// Cell cursor shared by all layers: the row moves fastest, so the layers fill column by
    /// column.
    /// </summary>
    int _row;
    int _col;
	int _indexObj;
	ObjectPool _tilePool;
	ObjectPool _rolePool;
	ObjectPool _landPool;
    ObjectPool _tarpPool;
	#region implemented abstract members of TileMapBuilderViewViewBase

    public override void OnDestroy ()
	{
        base.OnDestroy ();
        TileMapBuilder.IsBuilding = false;
        _map = null;
        _dicSprite.Clear();
        _dicTile.Clear();
        _dicSprite = null;
        _dicTile = null;
        _tilePool = null;
        _landPool = null;
        _rolePool = null;
    }

        

	public override void BuildExecuted ()
	{
        base.BuildExecuted ();
        // A build request that arrives while a build is running is ignored.
        if (TileMapBuilder.IsBuilding)
        {
            return;
        }
        _map = MapDataLoader.Instance.Get(TileMapBuilder.MapId, TileMapBuilder.Index);
        // With no map, IsBuilding stays false and Update does nothing.
        if (_map == null)
            return;
        _maxHeight = _map.tileheight * _map.height;
        _baseZ = 0;
        _row = 0;
        _col = 0;
        _indexObj = 0;
        _dicSprite.Clear();
        _dicTile.Clear();
		_tilePool = ObjectPoolManager.Instance.GetPool(PoolType.TileObject);
		_landPool = ObjectPoolManager.Instance.GetPool(PoolType.LandObject);
		_rolePool = ObjectPoolManager.Instance.GetPool(PoolType.RoleObject);
        _tarpPool = ObjectPoolManager.Instance.GetPool(PoolType.TarpObject);

        LoadTileSet();

        // IsBuilding is set last, so Update cannot step before the pools and dictionaries are
        // ready.
        TileMapBuilder.IsBuilding = true;
	}
    void Building()
    {
        if(TileMapBuilder.IsBuilding)
        {
            for(int i=0;i<TileMapBuilder.Speed;++i)
            {
                // Both loaders advance on every step, and the build ends only on a step where both
                // return true.
                var layersDone = LoadLayer();
                var objectsDone = LoadOject();
                if (layersDone && objectsDone)
                {
                    TileMapBuilder.IsBuilding = false;
                    if(BuildDoneCallBack != null)
                    {
                        BuildDoneCallBack();
                    }                    
                    break;
                }
            }

        }
    }
	#endregion
    void LoadTileSet()
    {
        foreach (var item in _map.tileset)
        {
			string name = item.image.source;
			// The name is cut at the first dot, so a source of "tiles.png" gives "tiles".
			name = name.Substring(0, name.IndexOf('.'));
            int firstGid = item.firstgid;
            // Each loaded sprite index i maps id firstgid+i to "name_i". With firstgid 1, id 1
            // maps to "tiles_0".
            int numMaxTile = MapSpriteLoader.Instance.LoadMisc(name);
            for (int i = 0; i < numMaxTile; ++i)
            {
                int id = firstGid + i;
                // When tilesets overlap in ids, the earlier tileset keeps the id.
                if (_dicSprite.ContainsKey(id))
                    continue;
                _dicSprite.Add(id, name +"_"+ i);
                var list = item.tile;
                // Tile data is recorded only for indices the tileset's tile list covers.
                if (i < list.Count)
                {
                    _dicTile.Add(id, list[i]);
                }
            }
		}
    }
    bool LoadLayer()
    {
        foreach (var item in _map.layer)
        {
            // Row-major index into the layer data: with width 10, row 2 and column 3, the index is
            // 23.
            int index = _row * item.width + _col;
            if (index < item.width * item.height)
            {
                var gid = item.data.NodeInts[index];
                if (gid >= 0 && _dicSprite.ContainsKey(gid))
                {
                    int pixelX = _map.tilewidth * _col;
                    int pixelY = _map.tileheight * _row;
                    // Pixels become world units at 100 per unit, with y flipped. With tileheight
                    // 64 and height 10, _maxHeight is 640, so row 0 sits at y 6.4 and row 1 at
                    // 5.76.
                    var position = new Vector3(pixelX / 100f, (_maxHeight - pixelY) / 100f, _baseZ -= 0.001f);
                    position += this.transform.position;
                    var go = _tilePool.Spawn(position, Quaternion.identity);
                    var spriteRenderer = go.GetComponent<SpriteRenderer>();
                    spriteRenderer.sprite = MapSpriteLoader.Instance.GetSprite(_dicSprite[gid]);
                }
            }
        }
        // The row advances on every step; the column moves only when the row wraps, and true is
        // returned once the last column is passed.
        _row++;
        if(_row >= _map.height)
        {
            _row = 0;
            _col++;
            if(_col >= _map.width)
            {
                return true;
            }
        }
        return false;
    }

    bool LoadOject()
    {
        // The result stays true only if every group has run out of objects at the current index.
        var result = true;
        foreach (var item in _map.objectgroup)
        {
            if (_indexObj >= item.object_.Count)
                continue;
            var obj = item.object_[_indexObj];
            // Objects with no width are lifted by 64 pixels. With y 320 and _maxHeight 640, they
            // land at 3.84 instead of 3.2.
            float y = obj.width > 0 ? (_maxHeight - obj.y) / 100f : (_maxHeight - (obj.y - 64)) / 100f;
            var position = new Vector3(obj.x / 100f, y, _baseZ -= 0.001f);
            position += this.transform.position;
            // Only the group named roleObjectLayer spawns role or tarp objects; every other group
            // spawns land colliders.
            if(item.name == "roleObjectLayer")
            {
				GameObject go;
                if (_dicTile.ContainsKey(obj.gid))
                {
                    var tile = _dicTile[obj.gid];
                    TileData tileData = TileInfo.Parse(tile);
					// This type and role pair is never spawned; the remaining groups and objects still are.
					if (tileData.TarpType == 6 && tileData.RoleId == 104501)
					{
						result = false;
						continue;
					}
					// A positive TarpType takes the object from the tarp pool; otherwise it comes
					// from the role pool.
					go = tileData.TarpType > 0 ? _tarpPool.Spawn(position, Quaternion.identity) : _rolePool.Spawn(position, Quaternion.identity);
                    var tileInfo = go.GetComponent<TileInfo>();
                    tileInfo.Load(tileData);
                }
                else
                {
                    go = _rolePool.Spawn(position, Quaternion.identity);
                }
                if (_dicSprite.ContainsKey(obj.gid))
                {
                    var spriteRenderer = go.GetComponent<SpriteRenderer>();
                    spriteRenderer.sprite = MapSpriteLoader.Instance.GetSprite(_dicSprite[obj.gid]);
                }

            }
            else
            {
                var go = _landPool.Spawn(position, Quaternion.identity);
                var box2d = go.GetComponent<BoxCollider2D>();
                // The size is converted from pixels and the center moved half the size right and
                // down, so the box hangs from the object's point. A 200x50 object gives size 2x0.5
                // and center (1, -0.25).
                box2d.size = new Vector2(obj.width / 100f, obj.height / 100f);
                box2d.center = new Vector2(obj.width / 200f, -obj.height / 200f);
            }
            result = false;
        }
        // One index serves every group, so all groups advance together by one object per step.
        _indexObj++;
        return result;
    }
	public override void Update ()
	{
        base.Update ();
        if (TileMapBuilder.IsBuilding)
        {
            Building();
        }
	}
}
