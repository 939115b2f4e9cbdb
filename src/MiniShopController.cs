/*
 * Loading the mini shop runs each item's own Load command after the base load. Redeeming a pet
 * opens the pets popup.
 */
using strange.extensions.command.impl;

public class MiniShopController : MiniShopControllerBase
{
	public override void InitializeMiniShop(MiniShopViewModel miniShop)
	{
	}

	public override void Load(ShopViewModel shop)
	{
		base.Load(shop);

		// The cast requires the shop passed in to be a MiniShopViewModel.
		var miniShop = (MiniShopViewModel)shop;
		foreach (var item in miniShop.Items)
		{
			ExecuteCommand(item.Load);
		}
	}

	public override void ReedemPet(MiniShopViewModel miniShop)
	{
		base.ReedemPet(miniShop);
		PopupManagerView.OpenPopup(PopupType.Pets);

	}
}
