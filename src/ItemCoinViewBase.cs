/*
 * A shop item view whose model carries NumCoin and Price. InitializeViewModel lets the base copy
 * the item Id, then copies those two inspector values. CreateModel obtains the model through the
 * coin item controller resolved from the game container.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemCoinViewBase : ItemShopViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _NumCoin;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Price;

	public override Type ViewModelType { get { return typeof (ItemCoinViewModel); } }
	public ItemCoinViewModel ItemCoin { get { return (ItemCoinViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemCoinController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
		var model = (ItemCoinViewModel)viewModel;
		model.NumCoin = _NumCoin;
		model.Price = _Price;
	}
}
