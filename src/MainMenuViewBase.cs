/*
 * A main menu view with the fixed DefaultIdentifier "MainMenu". It holds a reference to a separate
 * user-info view and forwards the Rating and Play commands.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class MainMenuViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _UserInfo;

	public override string DefaultIdentifier { get { return "MainMenu"; } }
	public override Type ViewModelType { get { return typeof (MainMenuViewModel); } }
	public MainMenuViewModel MainMenu { get { return (MainMenuViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<MainMenuController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (MainMenuViewModel)viewModel;
		// This links to the other view's model rather than copying values. The result is null when
		// no view is set, and also when that view's model is not a UserInfoViewModel, because the
		// as cast yields null.
		model.UserInfo = _UserInfo == null ? null : _UserInfo.ViewModelObject as UserInfoViewModel;
	}
	
	public virtual void ExecuteRating()		
	{
		ExecuteCommand(MainMenu.Rating);
	}
	public virtual void ExecutePlay()		
	{
		ExecuteCommand(MainMenu.Play);
	}
}
