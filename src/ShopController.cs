/*
 * Shop controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class ShopController : ShopControllerBase
{
    public override void InitializeShop(ShopViewModel shop)
	{
	}


}
