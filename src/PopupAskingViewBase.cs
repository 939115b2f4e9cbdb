/*
 * A popup view with Title, Text and Init values, set on the model after the popup base copies
 * Active, Type and MoveType. ExecuteCancel and ExecuteOk forward the model's two commands, and the
 * base still supplies ExecuteClose.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupAskingViewBase : PopupViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Title;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Text;
	/// <summary>
	/// This flag is copied straight to the model's Init; nothing in this class reads it.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Init;

	public override Type ViewModelType { get { return typeof (PopupAskingViewModel); } }
	public PopupAskingViewModel PopupAsking { get { return (PopupAskingViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupAskingController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
		var model = (PopupAskingViewModel)viewModel;
		model.Title = _Title;
		model.Text = _Text;
		model.Init = _Init;
	}
	
	public virtual void ExecuteCancel()		
	{
		ExecuteCommand(PopupAsking.Cancel);
	}
	public virtual void ExecuteOk()		
	{
		ExecuteCommand(PopupAsking.Ok);
	}
}
