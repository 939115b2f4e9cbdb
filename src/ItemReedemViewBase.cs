/*
 * A shop item view with no fields of its own. It only supplies its own view model type and
 * controller, and InitializeViewModel just defers to the base, which copies the item Id.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ItemReedemViewBase : ItemShopViewBase 
{

	public override Type ViewModelType { get { return typeof (ItemReedemViewModel); } }
	public ItemReedemViewModel ItemReedem { get { return (ItemReedemViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ItemReedemController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
	}
}
