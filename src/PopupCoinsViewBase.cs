/*
 * A popup view with no fields or commands of its own. It supplies only its view model type and
 * controller, and InitializeViewModel defers to the popup base for Active, Type and MoveType.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupCoinsViewBase : PopupViewBase 
{

	public override Type ViewModelType { get { return typeof (PopupCoinsViewModel); } }
	public PopupCoinsViewModel PopupCoins { get { return (PopupCoinsViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupCoinsController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
	}
}
