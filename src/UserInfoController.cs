/*
 * Handles actions on the user info bar. The buy buttons open the matching shop popups, except
 * vehicles, which only shows an unsupported alert. LoadInfo copies hearts, coins and diamonds into
 * the view as strings, along with the selected character and pet ids.
 */
using strange.extensions.command.impl;
using System.Globalization;

public class UserInfoController : UserInfoControllerBase
{
    public override void InitializeUserInfo(UserInfoViewModel userInfo)
	{
	}

	public override void BuyHearts(UserInfoViewModel userInfo)
	{
		base.BuyHearts(userInfo);
		PopupManagerView.OpenPopup(PopupType.Hearts);
	}
	
	public override void BuyCoins(UserInfoViewModel userInfo)
	{
		base.BuyCoins(userInfo);
		PopupManagerView.OpenPopup(PopupType.Coins);
	}
	
	public override void BuyDiamonds(UserInfoViewModel userInfo)
	{
		base.BuyDiamonds(userInfo);
		PopupManagerView.OpenPopup(PopupType.Diamonds);
	}

	public override void LoadInfo(UserInfoViewModel userInfo)
	{
		base.LoadInfo(userInfo);
		var stUserInfo = StUserInfoTable.Data;
		// InvariantCulture keeps the number formatting the same on every device locale.
		userInfo.Hearts.Number = stUserInfo.Hearts.ToString (CultureInfo.InvariantCulture);
		userInfo.Coins.Number = stUserInfo.Coins.ToString (CultureInfo.InvariantCulture);
		userInfo.Diamonds.Number = stUserInfo.Diamonds.ToString (CultureInfo.InvariantCulture);
		// CharacterSelected is 0 when no character is selected; FirstRun makes sure a new profile's
		// character is granted first.
		StCharacterTable.Instance.FirstRun();
		userInfo.Avatar.ChacacterId = StCharacterDetailTable.Instance.CharacterSelected;
		// PetSelected of 0 is passed through as is when no pet is chosen.
		userInfo.AvatarPet.PetId = StPetTable.Data.PetSelected;
	}

	public override void BuyCharacters(UserInfoViewModel userInfo)
	{
		base.BuyCharacters (userInfo);
		PopupManagerView.OpenPopup(PopupType.Characters);
	}

	public override void BuyVehicles(UserInfoViewModel userInfo)
	{
		base.BuyVehicles (userInfo);
		PopupAlertView.Alert ("Not support function yet!");
	}

	public override void BuyPets(UserInfoViewModel userInfo)
	{
		base.BuyPets (userInfo);
		PopupManagerView.OpenPopup (PopupType.Pets);
	}
}
