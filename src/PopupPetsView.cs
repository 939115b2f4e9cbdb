/*
 * Drives the pet list popup. It shows the owned-pet count, widens the pet grid as that count
 * grows, and switches between the current-pet and all-pet panels. Redeeming shakes the egg for two
 * seconds. When the shake ends, 6000 coins are charged, a random pet is added, saved and shown
 * through PopupPetInfoView.Show, and the list reloads. Without enough coins, an asking popup
 * offers to open the coins popup instead. Removed item views are destroyed, and Load runs each
 * time the popup becomes active.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupPetsView : PopupPetsViewViewBase
{
    public static PopupPetsView Instance;
    public GameObject _ObjCurPet;
    public GameObject _ObjAllPet;
    public GameObject _ObjCurAttach;
    public GameObject _ObjAllAttach;

    public Text _TextCurPet;
    public GameObject _ObjEgg;

    public RectTransform _RectGridPet;

	#region implemented abstract members of PopupPetsViewViewBase

	public override ViewBase CreateItemsPetView (ItemPetViewModel item)
	{
		return base.CreateItemsPetView (item);
	}

	public override void ItemsPetAdded (ViewBase item)
	{
		base.ItemsPetAdded (item);
		// The scale is forced back to one after the base add, so each added pet item shows at unit
		// scale in the grid.
		item.transform.localScale = Vector3.one;
	}

    public override void ItemsPetRemoved (ViewBase item)
    {
        base.ItemsPetRemoved (item);
        Destroy(item.gameObject);
    }
	#endregion

	public override void RedeemPetExecuted ()
	{
		base.RedeemPetExecuted ();
        ShakeEgg();
	}

    public override void CurPetChanged (int value)
	{
		base.CurPetChanged (value);
        _TextCurPet.text = string.Format("{0}/{1}", value, PopupPets.NumPet);

        // Each slot is 114 wide, and one slot beyond the count is added, plus 10. A value of 5
        // gives 6*114+10 = 694. A value of 2 gives 352, which the floor raises to 445.
        float width = (value+1)*114 + 10;
        if (width < 445f)
        {
            width = 445f;
        }
        _RectGridPet.SetWidth(width);
    }

	public override void NumPetChanged (int value)
	{
		base.NumPetChanged (value);
        // Both change handlers write the same label, so it stays correct whichever of the two
        // values changes.
        _TextCurPet.text = string.Format("{0}/{1}", PopupPets.CurPet, value);
    }

	public override void ShowAllPetChanged (bool value)
	{
		base.ShowAllPetChanged (value);
		_ObjAllPet.SetActive(value);
        _ObjCurPet.SetActive(!value);

        _ObjAllAttach.SetActive(value);
        _ObjCurAttach.SetActive(!value);
	}

	#region implemented abstract members of PopupPetsViewViewBase

	public override ViewBase CreateItemsView (ItemPetSmallViewModel item)
	{
		return base.CreateItemsView (item);
	}

	public override void ItemsAdded (ViewBase item)
	{
		base.ItemsAdded (item);
	}

	public override void ItemsRemoved (ViewBase item)
	{
		base.ItemsRemoved (item);
		Destroy(item.gameObject);
	}
	#endregion

	public override void ActiveChanged (bool value)
	{
		base.ActiveChanged (value);
        if(!value)
        {
            return;
        }
        ExecuteLoad();
    }

    void ShakeEgg()
    {
        // The egg shakes for 2 seconds, up to 25 degrees around z, with vibrato 10 and randomness
        // 90. The purchase runs only when the shake completes.
        _ObjEgg.transform.DOShakeRotation(2f,new Vector3(0,0,25), 10, 90).OnComplete(ShakeEggComplete);
    }

    void ShakeEggComplete()
    {
        // The rotation is reset because the shake can leave the egg tilted.
        _ObjEgg.transform.localEulerAngles = Vector3.zero;
        if (StUserInfoTable.CheckAndBuyItem(PriceType.Coins, 6000))
        {
            int id = StPetTable.Data.RandomOtherPet;
            StPetTable.Data.AddPet(id);
            // The new pet is committed to the pet table before the info popup and the reload show
            // it.
            StPetTable.Instance.Commit();
            PopupPetInfoView.Show(true, id, "New Pet");
			ExecuteLoad();
        }
        else
        {
            var popupAsking = PopupAskingView.Instance;
            popupAsking.EventOk = OnClickOkBuySome;
            popupAsking.PopupAsking.Title = "Note";
            popupAsking.PopupAsking.Text = "Insufficient Coins. Buy some now!";
            popupAsking.Open();
        }
    }

    public override void Start()
    {
        base.Start();
        // Instance is set in Start, so static callers see this view only after it has started.
        Instance = this;

    }

    void OnClickOkBuySome()
    {
        PopupManagerView.OpenPopup(PopupType.Coins);
    }
}
