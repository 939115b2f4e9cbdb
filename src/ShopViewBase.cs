/*
 * A shop view whose InitializeViewModel is empty, so no inspector values reach the model here.
 * ExecuteLoad forwards the model's Load command. The mini shop view builds on this class.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ShopViewBase : ViewBase 
{

	public override Type ViewModelType { get { return typeof (ShopViewModel); } }
	public ShopViewModel Shop { get { return (ShopViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ShopController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
	}
	
	public virtual void ExecuteLoad()		
	{
		ExecuteCommand(Shop.Load);
	}
}
