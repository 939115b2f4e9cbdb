using UnityEngine;

/// <summary>
/// Map parts of the run, loaded from Resources "MapData/map{mapId}_{index}" (a TMX text asset)
/// and cached by that key.
/// </summary>
public class MapDataLoader : TextAssetLoader
{
    static MapDataLoader _instance;
    MonoBehaviour _host;

    public MapDataLoader()
        : base("MapData/")
    {
    }

    public static MapDataLoader Instance
    {
        get { return _instance ?? (_instance = new MapDataLoader()); }
    }

    static string Key(int mapId, int index)
    {
        return string.Format("map{0}_{1}", mapId, index);
    }

    /// <summary>
    /// Returns null while part 1 is not loaded. Past the last part loaded the parts repeat from
    /// part 1, so the run never reaches the end of the map: with 4 parts, index 5 gives part 1.
    /// </summary>
    public StTileMap.Map Get(int mapId, int index)
    {
        StTileMap.Map map;
        if (Maps.TryGetValue(Key(mapId, index), out map))
        {
            return map;
        }
        int count = 0;
        while (Maps.ContainsKey(Key(mapId, count + 1)))
        {
            count++;
        }
        return count > 0 && index > count ? Get(mapId, (index - 1) % count + 1) : null;
    }

    /// <summary>
    /// Loads the part on a coroutine of a hidden host object, then calls back; a part already
    /// loaded calls back at once.
    /// </summary>
    public void LoadAsync(int mapId, int index, OnLoadDone callback)
    {
        var key = Key(mapId, index);
        if (Maps.ContainsKey(key))
        {
            if (callback != null) callback();
            return;
        }
        if (_host == null)
        {
            var go = new GameObject("_MapDataLoader");
            Object.DontDestroyOnLoad(go);
            _host = go.AddComponent<Host>();
        }
        _host.StartCoroutine(GetMapAsync(key, callback));
    }

    class Host : MonoBehaviour
    {
    }
}
