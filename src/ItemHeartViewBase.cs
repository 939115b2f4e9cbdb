/*
 * A shop item view whose model carries NumHeart and Price. InitializeViewModel lets the base copy
 * the item Id, then copies those two inspector values. CreateModel obtains the model through the
 * heart item controller resolved from the game container.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemHeartViewBase : ItemShopViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _NumHeart;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Price;

	public override Type ViewModelType { get { return typeof (ItemHeartViewModel); } }
	public ItemHeartViewModel ItemHeart { get { return (ItemHeartViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemHeartController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
		var model = (ItemHeartViewModel)viewModel;
		model.NumHeart = _NumHeart;
		model.Price = _Price;
	}
}
