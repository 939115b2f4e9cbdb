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

    public ResourceLoaderMulti(string sortPath) : this()
    {
        MapSprite = new Dictionary<string, Sprite>();
        LoadSprites(sortPath);
    }

    public int LoadSprites(string sortPath)
    {
        // A path already loaded returns its first sprite count without reloading.
        if (_pathLoaded.ContainsKey(sortPath)) return _pathLoaded[sortPath];
        var sprites = Resources.LoadAll<Sprite>(sortPath);
        foreach (var temp in sprites)
        {
            // Sprites are keyed by name only. On the first name already present the load stops and
            // returns 0, keeping the sprites added so far and leaving the path unrecorded.
            if (MapSprite.ContainsKey(temp.name)) return 0;
            MapSprite.Add(temp.name, temp);
        }

        _pathLoaded.Add(sortPath, sprites.Length);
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
