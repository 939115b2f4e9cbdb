/// <summary>
/// Five PoolType keys; TileMapBuilder, being member zero, is the default.
/// </summary>
public enum PoolType
{
    TileMapBuilder,
    TileObject,
    RoleObject,
    LandObject,
    TarpObject
}
