/*
 * Tile map builder controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class TileMapBuilderController : TileMapBuilderControllerBase
{
    public override void InitializeTileMapBuilder(TileMapBuilderViewModel tileMapBuilder)
    {
    }
}
