/*
 * Sells hearts for diamonds behind a confirmation popup. Buy stores the item and opens the prompt.
 * On Ok, if diamonds cover the price, hearts rise by NumHeart, diamonds fall by Price and the user
 * table is committed. Otherwise a second prompt leads to the diamond shop popup.
 */
using strange.extensions.command.impl;

public class ItemHeartController : ItemHeartControllerBase
{
	/// <summary>
	/// Item from the latest Buy, read later by the Ok callback.
	/// </summary>
	private ItemHeartViewModel _item;

	public override void InitializeItemHeart(ItemHeartViewModel itemHeart)
	{
	}

	public override void Buy(ItemShopViewModel itemShop)
	{
		base.Buy(itemShop);
		
		_item = (ItemHeartViewModel)itemShop;
        var p = PopupAskingView.Instance ;
        p.EventOk = OnClickOk;
        p.PopupAsking.Title = "Note";
        p.PopupAsking.Text = string.Format("Buy {0} Hearts now?", _item.NumHeart);
        p.Open();
	}

	private void OnClickOk()
    {
		// An equal balance is enough: with 30 diamonds and a price of 30, the purchase goes
		// through and leaves 0.
		if (StUserInfoTable.Data.Diamonds >= _item.Price)
        {
            var message = string.Format("You spent {0} Diamonds on {1} Heart.", _item.Price, _item.NumHeart);
			// The alert opens before the balances change and before the commit.
			PopupAlertView.Alert(message);
			
			StUserInfoTable.Data.Hearts += _item.NumHeart;
			StUserInfoTable.Data.Diamonds -= _item.Price;
            StUserInfoTable.Commit();                                              
        }
            
        else
        {
            var p = PopupAskingView.Instance ;
            p.EventOk = OnClickOkBuyDiamond;
            p.PopupAsking.Title = "Note";
            p.PopupAsking.Text = "Insufficient Diamonds. Buy some now!";
            p.Open();
        }
            
    }	

    private void OnClickOkBuyDiamond()
    {
		PopupManagerView.OpenPopup(PopupType.Diamonds);                       
    }		
}
