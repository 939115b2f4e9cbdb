/*
 * Connects a button bar view to its view model. CreateModel gets the model by passing a
 * controller, resolved from the game container, to RequestViewModel. InitializeViewModel copies
 * the button type set in the inspector into the model. The three Execute methods forward the
 * model's Click, Down and Up commands.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ButtonBarViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ButtonType _Type;

	public override Type ViewModelType { get { return typeof (ButtonBarViewModel); } }
	/// <summary>
	/// This is an explicit cast, so it throws InvalidCastException when ViewModelObject holds a
	/// non-null object of another type.
	/// </summary>
	public ButtonBarViewModel ButtonBar { get { return (ButtonBarViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ButtonBarController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (ButtonBarViewModel)viewModel;
		model.Type = _Type;
	}
	
	public virtual void ExecuteClick()		
	{
		ExecuteCommand(ButtonBar.Click);
	}
	public virtual void ExecuteDown()		
	{
		ExecuteCommand(ButtonBar.Down);
	}
	public virtual void ExecuteUp()		
	{
		ExecuteCommand(ButtonBar.Up);
	}
}
