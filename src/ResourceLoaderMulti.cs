/*
 * Loads every sprite under a Resources path at once and indexes them by sprite name, remembering
 * which paths have been loaded and how many sprites each one gave. Lookups go through GetSprite.
 * UnloadResources forgets both indexes and asks Unity to free assets that are no longer
 * referenced.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceLoaderMulti
{
    protected Dictionary<string, Sprite> MapSprite;
    readonly Dictionary<string, int> _pathLoaded;
    public ResourceLoaderMulti()
    {
        _pathLoaded = new Dictionary<string, int>();
        MapSprite = new Dictionary<string, Sprite>();
    }

    public ResourceLoaderMulti(string resourcePath) : this()
    {
        MapSprite = new Dictionary<string, Sprite>();
        LoadSprites(resourcePath);
    }

    /// <summary>
    /// A path that is already loaded returns its stored count without reloading.
    /// </summary>
    public int LoadSprites(string resourcePath)
    {
        if (_pathLoaded.ContainsKey(resourcePath)) return _pathLoaded[resourcePath];
        var sprites = Resources.LoadAll<Sprite>(resourcePath);
        foreach (var sprite in sprites)
        {
            // A sprite name that is already indexed stops the load with 0; sprites added before it
            // stay, and the path is not recorded, so a later call tries again.
            if (MapSprite.ContainsKey(sprite.name)) return 0;
            MapSprite.Add(sprite.name, sprite);
        }

        _pathLoaded.Add(resourcePath, sprites.Length);
        return sprites.Length;
    }

    public Sprite GetSprite(string key)
    {
        Sprite val;
        return MapSprite.TryGetValue(key, out val) ? val : null;
    }

    public void UnloadResources()
    {
        _pathLoaded.Clear();
        MapSprite.Clear();
        Resources.UnloadUnusedAssets();
    }
}
