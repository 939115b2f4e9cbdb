/*
 * Loads tile maps from TextAssets under a Resources path prefix, parses them with
 * StTileMap.Map.LoadFromText, and caches the parsed maps by key. GetMap loads synchronously.
 * GetMapAsync does the same over several frames when it is run as a coroutine. UnloadResources
 * drops the cache and frees unused assets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextAssetLoader
{
    public delegate void OnLoadDone();

    protected Dictionary<string, StTileMap.Map> Maps;
    protected string Path;
    public OnLoadDone LoadDoneCallback;

    public TextAssetLoader()
    {
        Path = string.Empty;
        Maps = new Dictionary<string, StTileMap.Map>();
    }

    public TextAssetLoader(string path)
    {
        Path = path;
        Maps = new Dictionary<string, StTileMap.Map>();
    }

    public void SetPath(string path)
    {
        Path = path;
    }

	
    public StTileMap.Map GetMap(string key)
    {
        StTileMap.Map value;
        if (Maps.TryGetValue(key, out value)) return value;

        // A missing asset gives a null tmxData, so reading its text throws before anything is
        // cached.
        TextAsset tmxData = Resources.Load<TextAsset>(Path + key);
        value = StTileMap.Map.LoadFromText(tmxData.text);
        Maps.Add(key, value);

        return value;
    }

    /// <summary>
    /// Does nothing until it is iterated, e.g. through StartCoroutine; it yields one frame at a
    /// time while the load runs.
    /// </summary>
    public IEnumerator GetMapAsync(string key, OnLoadDone callback)
    {
        var resLoadTask = Resources.LoadAsync<TextAsset>(Path + key);

        while (!resLoadTask.isDone)
        {
            yield return (0);
        }
        var tmxData = resLoadTask.asset as TextAsset;
        var map = StTileMap.Map.LoadFromText(tmxData.text);
        // Dictionary.Add throws if the key is already cached, for example after GetMap loaded it
        // first, and the callback then never runs.
        Maps.Add(key, map);

        if (callback != null)
        {
            callback();
        }
    }

    public void UnloadResources()
    {
        Maps.Clear();
        Resources.UnloadUnusedAssets();
    }
}
