/// <summary>
/// Properties of a map tile that TileInfo.Parse reads. TarpType above 0 marks a trap, which is
/// placed from the trap pool and never collected.
/// </summary>
public class TileData
{
    public int TarpType;
    public int RoleId;
}
