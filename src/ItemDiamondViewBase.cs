/*
 * A shop item view whose model gets NumDiamond after the base copies the item Id. Unlike the coin
 * and heart item views, it has no _Price field. CreateModel resolves the diamond item controller
 * from the game container.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemDiamondViewBase : ItemShopViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _NumDiamond;

	public override Type ViewModelType { get { return typeof (ItemDiamondViewModel); } }
	public ItemDiamondViewModel ItemDiamond { get { return (ItemDiamondViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemDiamondController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
		var model = (ItemDiamondViewModel)viewModel;
		model.NumDiamond = _NumDiamond;
	}
}
