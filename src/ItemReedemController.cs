/*
 * Buying a redeem item only opens the redeem popup after the base action.
 */
using strange.extensions.command.impl;

public class ItemReedemController : ItemReedemControllerBase
{
	public override void InitializeItemReedem(ItemReedemViewModel itemReedem)
	{
	}
	
	public override void Buy(ItemShopViewModel itemShop)
	{
		base.Buy(itemShop);		
		PopupManagerView.OpenPopup(PopupType.Redeem);
	}
}
