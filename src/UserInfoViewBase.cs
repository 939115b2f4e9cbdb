/*
 * A user info view that links its model to the models of five other views (hearts, coins,
 * diamonds, avatar and pet avatar) and copies a hero id. Seven Execute methods forward the model's
 * buy and load commands. CreateModel resolves the user info controller from the game container.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class UserInfoViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Hearts;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Coins;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Diamonds;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _HeroId;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _Avatar;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _AvatarPet;

	public override Type ViewModelType { get { return typeof (UserInfoViewModel); } }
	public UserInfoViewModel UserInfo { get { return (UserInfoViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<UserInfoController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		// If a linked view has no model yet, its ViewModelObject is null, so the matching link
		// below is null too.
		var model = (UserInfoViewModel)viewModel;
		// Each label link is null when the inspector slot is empty, or when that view's model is
		// not a LabelNumberViewModel, since as yields null on a type mismatch.
		model.Hearts = _Hearts == null ? null : _Hearts.ViewModelObject as LabelNumberViewModel;
		model.Coins = _Coins == null ? null : _Coins.ViewModelObject as LabelNumberViewModel;
		model.Diamonds = _Diamonds == null ? null : _Diamonds.ViewModelObject as LabelNumberViewModel;
		// HeroId is the only value copied rather than linked.
		model.HeroId = _HeroId;
		// Avatar expects an AvatarViewModel and AvatarPet an AvatarPetViewModel; any other model
		// type gives null.
		model.Avatar = _Avatar == null ? null : _Avatar.ViewModelObject as AvatarViewModel;
		model.AvatarPet = _AvatarPet == null ? null : _AvatarPet.ViewModelObject as AvatarPetViewModel;
	}
	
	public virtual void ExecuteBuyHearts()		
	{
		ExecuteCommand(UserInfo.BuyHearts);
	}
	public virtual void ExecuteBuyCoins()		
	{
		ExecuteCommand(UserInfo.BuyCoins);
	}
	public virtual void ExecuteBuyDiamonds()		
	{
		ExecuteCommand(UserInfo.BuyDiamonds);
	}
	public virtual void ExecuteLoadInfo()		
	{
		ExecuteCommand(UserInfo.LoadInfo);
	}
	public virtual void ExecuteBuyCharacters()		
	{
		ExecuteCommand(UserInfo.BuyCharacters);
	}
	public virtual void ExecuteBuyVehicles()		
	{
		ExecuteCommand(UserInfo.BuyVehicles);
	}
	public virtual void ExecuteBuyPets()		
	{
		ExecuteCommand(UserInfo.BuyPets);
	}
}
