/*
 * A popup view with no fields or commands of its own. It supplies only its view model type and
 * controller, and InitializeViewModel defers to the popup base, which copies Active, Type and
 * MoveType.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupDiamondsViewBase : PopupViewBase 
{

	public override Type ViewModelType { get { return typeof (PopupDiamondsViewModel); } }
	public PopupDiamondsViewModel PopupDiamonds { get { return (PopupDiamondsViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupDiamondsController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
	}
}
