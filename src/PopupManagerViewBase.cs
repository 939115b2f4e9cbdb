/*
 * Manages popups through a model that holds the active PopupType plus Lock and IsToggle flags.
 * InitializeViewModel copies these from the inspector without calling the base. ExecuteCloseTop
 * and ExecuteToggleAvailable forward the model's commands. Unlike the popup views in this
 * document, it derives from ViewBase rather than PopupViewBase.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupManagerViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public PopupType _PopupActive;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Lock;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _IsToggle;

	public override Type ViewModelType { get { return typeof (PopupManagerViewModel); } }
	public PopupManagerViewModel PopupManager { get { return (PopupManagerViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupManagerController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (PopupManagerViewModel)viewModel;
		model.PopupActive = _PopupActive;
		model.Lock = _Lock;
		model.IsToggle = _IsToggle;
	}
	
	public virtual void ExecuteCloseTop()		
	{
		ExecuteCommand(PopupManager.CloseTop);
	}
	public virtual void ExecuteToggleAvailable()		
	{
		ExecuteCommand(PopupManager.ToggleAvailable);
	}
}
