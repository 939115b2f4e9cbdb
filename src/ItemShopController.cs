/*
 * Shop item controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class ItemShopController:ItemShopControllerBase
{
	public override void InitializeItemShop(ItemShopViewModel itemShop)
	{

	}
}
