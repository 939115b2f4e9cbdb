/*
 * A shop item view whose model gets Price, PriceType, NumRemain and Name on top of the Id set by
 * the base InitializeViewModel. CreateModel resolves the normal item controller from the game
 * container and passes it to RequestViewModel.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemNormalViewBase : ItemShopViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Price;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public PriceType _PriceType;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _NumRemain;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Name;

	public override Type ViewModelType { get { return typeof (ItemNormalViewModel); } }
	public ItemNormalViewModel ItemNormal { get { return (ItemNormalViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemNormalController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		// The base call runs before the field copies so that Id is set first.
		base.InitializeViewModel(viewModel);
		var model = (ItemNormalViewModel)viewModel;
		model.Price = _Price;
		model.PriceType = _PriceType;
		model.NumRemain = _NumRemain;
		model.Name = _Name;
	}
}
