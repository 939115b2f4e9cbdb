/*
 * Extends the shop item view with character values. After the base sets the item Id,
 * InitializeViewModel copies the price, price type, name, owner flag, maximum level and selected
 * flag from the inspector into the model. CreateModel resolves the character item controller from
 * the game container, and ExecuteUpgrade and ExecuteSelect forward the model's commands.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemCharacterViewBase : ItemShopViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Price;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public PriceType _PriceType;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Name;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Owner;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _MaxLevel;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Selected;

	public override Type ViewModelType { get { return typeof (ItemCharacterViewModel); } }
	public ItemCharacterViewModel ItemCharacter { get { return (ItemCharacterViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemCharacterController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		// The base call runs first so that Id is copied before the character fields; removing it
		// would skip copying _Id.
		base.InitializeViewModel(viewModel);
		var model = (ItemCharacterViewModel)viewModel;
		model.Price = _Price;
		model.PriceType = _PriceType;
		model.Name = _Name;
		model.Owner = _Owner;
		model.MaxLevel = _MaxLevel;
		model.Selected = _Selected;
	}
	
	public virtual void ExecuteUpgrade()		
	{
		ExecuteCommand(ItemCharacter.Upgrade);
	}
	public virtual void ExecuteSelect()		
	{
		ExecuteCommand(ItemCharacter.Select);
	}
}
