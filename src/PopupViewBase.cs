/*
 * Base for the popup views. InitializeViewModel copies Active, Type and MoveType into the model,
 * and ExecuteClose forwards Close. Subclasses call this InitializeViewModel first, so these three
 * values are set before their own fields.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class PopupViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Active;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public PopupType _Type;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public MoveType _MoveType;

	public override Type ViewModelType { get { return typeof (PopupViewModel); } }
	/// <summary>
	/// Subclass accessors such as PopupAlert read the same ViewModelObject, cast to their narrower
	/// type.
	/// </summary>
	public PopupViewModel Popup { get { return (PopupViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<PopupController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (PopupViewModel)viewModel;
		model.Active = _Active;
		model.Type = _Type;
		model.MoveType = _MoveType;
	}
	
	public virtual void ExecuteClose()		
	{
		ExecuteCommand(Popup.Close);
	}
}
