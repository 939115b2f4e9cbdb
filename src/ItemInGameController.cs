/*
 * In-game item controller with an empty initialization override and nothing else.
 */
using strange.extensions.command.impl;

public class ItemInGameController : ItemInGameControllerBase
{
	public override void InitializeItemInGame(ItemInGameViewModel itemInGame)
	{
	}
}
