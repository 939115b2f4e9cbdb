/*
 * Pet shop controller whose Load adds nothing beyond the base load.
 */
using strange.extensions.command.impl;

public class PetShopController : PetShopControllerBase
{
	public override void InitializePetShop(PetShopViewModel petShop)
	{
	}

	public override void Load(ShopViewModel shop)
	{
		base.Load(shop);
	}
}
