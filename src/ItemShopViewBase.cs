/*
 * Base view for shop items. It copies the inspector Id into the model and forwards the Buy and
 * Load commands. The character, coin, diamond, heart, normal and Reedem item views in this
 * document derive from it and replace CreateModel and ViewModelType.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemShopViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Id;

	public override Type ViewModelType { get { return typeof (ItemShopViewModel); } }
	public ItemShopViewModel ItemShop { get { return (ItemShopViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemShopController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (ItemShopViewModel)viewModel;
		model.Id = _Id;
	}
	
	public virtual void ExecuteBuy()		
	{
		ExecuteCommand(ItemShop.Buy);
	}
	public virtual void ExecuteLoad()		
	{
		ExecuteCommand(ItemShop.Load);
	}
}
