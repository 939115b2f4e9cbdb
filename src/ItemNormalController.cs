/*
 * Buys a mini-shop prop without a confirmation step. Non-ad items are charged through
 * CheckAndBuyItem. On success, one unit of the prop is added, the prop table is committed and the
 * parent mini shop reloaded; otherwise a prompt offers a top-up popup. Ad-priced items open the
 * redeem popup instead.
 */
using strange.extensions.command.impl;

public class ItemNormalController : ItemNormalControllerBase
{
	/// <summary>
	/// Item from the latest Buy, read again by the top-up callback.
	/// </summary>
	private ItemNormalViewModel _item;
	
	public override void InitializeItemNormal(ItemNormalViewModel itemNormal)
	{
	}
	
	public override void Buy(ItemShopViewModel itemShop)
	{
		base.Buy(itemShop);
		_item = (ItemNormalViewModel)itemShop;

		if (_item.PriceType != PriceType.Ads)
		{
			if (StUserInfoTable.CheckAndBuyItem(_item.PriceType, _item.Price))	                    
			{
				var message = string.Format("You spent {0} {1} on {2}.", _item.Price, _item.PriceType, _item.Name);                  
				StPropTable.Instance.AddProp(_item.Id, 1);
				StPropTable.Commit();
				// The cast requires ParentShop to be a MiniShopViewModel; any other type throws
				// InvalidCastException.
				MiniShopViewModel parentShop = (MiniShopViewModel)_item.ParentShop;
				ExecuteCommand(parentShop.Load);
				PopupAlertView.Alert(message);
			}
				
			else
			{
				var p = PopupAskingView.Instance;
				p.EventOk = OnClickOkBuySome;
				p.PopupAsking.Title = "Note";
				p.PopupAsking.Text = string.Format("Insufficient {0}. Buy some now!", _item.PriceType);
				p.Open();
			}
		}

		else
		{
			PopupManagerView.OpenPopup(PopupType.Redeem);
		}		
	}

	private void OnClickOkBuySome()
	{
		// Only Coins and Diamonds map to a popup; other price types do nothing.
		switch (_item.PriceType)
		{
			case PriceType.Coins:
				PopupManagerView.OpenPopup(PopupType.Coins);
				break;

			case PriceType.Diamonds:
				PopupManagerView.OpenPopup(PopupType.Diamonds);
				break;
		}
	}
}
