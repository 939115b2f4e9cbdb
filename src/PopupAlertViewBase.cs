/*
 * A popup view that carries a Text value. InitializeViewModel first lets the popup base copy
 * Active, Type and MoveType, then copies Text. ExecuteOpen forwards the model's Open command,
 * while ExecuteClose comes from the base.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupAlertViewBase : PopupViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Text;

	public override Type ViewModelType { get { return typeof (PopupAlertViewModel); } }
	public PopupAlertViewModel PopupAlert { get { return (PopupAlertViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupAlertController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		base.InitializeViewModel(viewModel);
		var model = (PopupAlertViewModel)viewModel;
		model.Text = _Text;
	}
	
	public virtual void ExecuteOpen()		
	{
		ExecuteCommand(PopupAlert.Open);
	}
}
