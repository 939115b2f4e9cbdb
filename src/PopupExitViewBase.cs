/*
 * A popup view that adds a single command, Yes, forwarded by ExecuteYes. InitializeViewModel
 * defers to the popup base for Active, Type and MoveType, and CreateModel resolves the exit popup
 * controller.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupExitViewBase : PopupViewBase 
{

	public override Type ViewModelType { get { return typeof (PopupExitViewModel); } }
	public PopupExitViewModel PopupExit { get { return (PopupExitViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupExitController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
	}
	
	public virtual void ExecuteYes()		
	{
		ExecuteCommand(PopupExit.Yes);
	}
}
