/*
 * Sells coins for diamonds behind a confirmation popup. Buy records the item and opens the prompt.
 * On Ok, if diamonds cover the price, coins rise by NumCoin, diamonds fall by Price and the user
 * table is committed. Otherwise a second prompt leads to the diamond shop popup.
 */
using strange.extensions.command.impl;

public class ItemCoinController : ItemCoinControllerBase
{
	/// <summary>
	/// Item from the latest Buy, read later by the Ok callback.
	/// </summary>
	private ItemCoinViewModel _item;

	public override void InitializeItemCoin(ItemCoinViewModel itemCoin)
	{
	}

	public override void Buy(ItemShopViewModel itemShop)
	{
		base.Buy(itemShop);
		
		_item = (ItemCoinViewModel)itemShop;
        var p = PopupAskingView.Instance ;
        p.EventOk = OnClickOk;
        p.PopupAsking.Title = "Note";
        p.PopupAsking.Text = string.Format("Buy {0} Coins now?", _item.NumCoin);
        p.Open();
	}

	private void OnClickOk()
    {
		// An equal balance is enough: with 50 diamonds and a price of 50, the purchase goes
		// through and leaves 0.
		if (StUserInfoTable.Data.Diamonds >= _item.Price)
        {
            var message = string.Format("You spent {0} Diamonds on {1} Coins.", _item.Price, _item.NumCoin);
			// The alert opens before the balances change and before the commit.
			PopupAlertView.Alert(message);
			
			StUserInfoTable.Data.Coins += _item.NumCoin;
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
