/*
 * Extends the shop view with a ReedemPet command. InitializeViewModel only calls the shop base,
 * whose version is empty. CreateModel resolves the mini shop controller in place of the shop
 * controller.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class MiniShopViewBase : ShopViewBase 
{

	public override Type ViewModelType { get { return typeof (MiniShopViewModel); } }
	public MiniShopViewModel MiniShop { get { return (MiniShopViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<MiniShopController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
	}
	
	public virtual void ExecuteReedemPet()		
	{
		ExecuteCommand(MiniShop.ReedemPet);
	}
}
