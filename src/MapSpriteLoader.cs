/// <summary>
/// Builds sprite paths under "Map/" and passes them to the inherited LoadSprites, normally through
/// a lazily created shared instance.
/// </summary>
public class MapSpriteLoader : ResourceLoaderMulti
{
    static MapSpriteLoader _instance;
    public MapSpriteLoader()
        : base()
    {
    }

    public static MapSpriteLoader Instance
    {
        get
        {
            return _instance != null ? _instance : (_instance = new MapSpriteLoader());
        }
    }

    public void LoadTile(int mapId)
    {
        // For example, mapId 3 loads "Map/map3"; the result is discarded.
        LoadSprites(string.Format("Map/map{0}", mapId));
    }

    public int LoadMisc(string name)
    {
        return LoadSprites(string.Format("Map/{0}", name));
    }
}
