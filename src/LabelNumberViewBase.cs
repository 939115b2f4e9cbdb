/*
 * A number label view. InitializeViewModel copies five inspector values into the model: the
 * number, font name, font size, horizontal pivot and alpha. It does not call the base
 * InitializeViewModel and forwards no commands. CreateModel resolves the label controller from the
 * game container.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class LabelNumberViewBase : ViewBase 
{
	/// <summary>
	/// The number is held as a string and is copied to the model as it stands.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Number;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _FontName;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public float _FontSize;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public Pivot _HorizontalPivot;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public float _Alpha;

	public override Type ViewModelType { get { return typeof (LabelNumberViewModel); } }
	public LabelNumberViewModel LabelNumber { get { return (LabelNumberViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<LabelNumberController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (LabelNumberViewModel)viewModel;
		model.Number = _Number;
		model.FontName = _FontName;
		model.FontSize = _FontSize;
		model.HorizontalPivot = _HorizontalPivot;
		model.Alpha = _Alpha;
	}
}
