/*
 * Handles buying, upgrading and selecting a character in the shop. Buy stores the item in _item,
 * then either asks for confirmation or, for ad-priced items, opens the redeem popup. The Ok
 * callback charges the player, grants and saves the character, and reloads the parent character
 * list, or else offers a currency top-up. Select sends a character with no detail record through
 * Buy, and otherwise makes that record the only selected one. Upgrade opens the upgrade popup for
 * the item's id.
 */
using strange.extensions.command.impl;

public class ItemCharacterController : ItemCharacterControllerBase
{
	/// <summary>
	/// Item from the latest Buy. The popup callbacks read whatever was stored here last, not the
	/// item that opened the popup.
	/// </summary>
	private ItemCharacterViewModel _item;

	public override void InitializeItemCharacter(ItemCharacterViewModel itemCharacter)
	{
	}

	public override void Buy(ItemShopViewModel itemShop)
	{
		base.Buy(itemShop);
        _item = (ItemCharacterViewModel)itemShop;

		if (_item.PriceType != PriceType.Ads)
        {
            var p = PopupAskingView.Instance;
            p.EventOk = OnClickOk;
            p.PopupAsking.Title = "Note";
            p.PopupAsking.Text = string.Format("Buy {0} for {1} {2}?",
                                _item.Name, _item.Price, _item.PriceType);
            p.Open();
        }

		else
		{
			PopupManagerView.OpenPopup(PopupType.Redeem);
        }
			
	}

    private void OnClickOk()
    {
		// CheckAndBuyItem decides whether the price is affordable. Only when it returns true is
		// the character added and the table committed.
		if (StUserInfoTable.CheckAndBuyItem(_item.PriceType, _item.Price))
        {
            var message = string.Format("You spent {0} {1} on {2}.", _item.Price, _item.PriceType, _item.Name);
			
			StCharacterTable.Data.AddCharacter(_item.Id, false);
            StCharacterTable.Instance.Commit();

            // Runs the parent popup's Load, which in turn runs Load on every item in it.
            ExecuteCommand(_item.ParentPopupCharacters.Load);
            PopupAlertView.Alert(message);
        }
            
        else
        {
            // The same shared asking popup is reused, with its Ok handler swapped to the top-up
            // route.
            var p = PopupAskingView.Instance;
            p.EventOk = OnClickOkBuySome;
            p.PopupAsking.Title = "Note";
            p.PopupAsking.Text = string.Format("Insufficient {0}. Buy some now!", _item.PriceType);
            p.Open();
        }
            
    }

    private void OnClickOkBuySome()
    {
        // Only Coins and Diamonds open a top-up popup; any other price type leaves this doing
        // nothing.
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
			
	public override void Upgrade(ItemCharacterViewModel itemCharacter)
	{
		base.Upgrade(itemCharacter);
        PopupUpgradeView.Open(itemCharacter.Id);
    }
	
	public override void Select(ItemCharacterViewModel itemCharacter)
	{
		base.Select(itemCharacter);
        var stCharacterDetail = StCharacterDetailTable.Instance.Get(itemCharacter.Id);
        // With no detail record, selection turns into the purchase flow for that character.
        if (stCharacterDetail == null)
        {                
			Buy(itemCharacter);
        }
        else
        {
            // Every record is cleared first, so exactly one stays selected when the table is
            // committed.
            foreach (var kvp in StCharacterDetailTable.Data)
            {
                kvp.Value.Selected = false;
            }
            stCharacterDetail.Selected = true;
            StCharacterDetailTable.Commit();
            // The user info view is asked to reload before the character list reloads.
            UserInfoView.Instance.ExecuteLoadInfo();
            
            ExecuteCommand(itemCharacter.ParentPopupCharacters.Load);
        }			
	}
}
