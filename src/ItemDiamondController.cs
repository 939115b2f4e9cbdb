/*
 * Buying diamonds goes straight to the in-app purchase manager, with no confirmation and no
 * balance change here. The product id is built from a fixed prefix followed by NumDiamond.
 */
using strange.extensions.command.impl;

public class ItemDiamondController : ItemDiamondControllerBase
{
	public override void InitializeItemDiamond(ItemDiamondViewModel itemDiamond)
	{
	}

	public override void Buy(ItemShopViewModel itemShop)
	{
		base.Buy(itemShop);

		var itemDiamond = (ItemDiamondViewModel)itemShop;
        UM_InAppPurchaseManager.instance.Purchase(string.Format("mivonex.animerun2.diamond{0}", itemDiamond.NumDiamond));
	}
}
