/*
 * A scroll bar view whose model receives a ScrollType and the floats Min and Max from the
 * inspector, copied exactly as set. It exposes no commands. CreateModel resolves the scroll bar
 * controller from the game container.
 */
using System;
using UnityEngine;

[DiagramInfo("AnimeRun2")]
public abstract class ScrollBarVirtualViewBase : ViewBase 
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public ScrollType _Type;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public float _Min;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public float _Max;

	public override Type ViewModelType { get { return typeof (ScrollBarVirtualViewModel); } }
	/// <summary>
	/// This is an explicit cast, so a non-null model of another type throws InvalidCastException.
	/// </summary>
	public ScrollBarVirtualViewModel ScrollBarVirtual { get { return (ScrollBarVirtualViewModel) ViewModelObject; } set { ViewModelObject = value; } }

    public override ViewModel CreateModel()			
	{
        return RequestViewModel(GameManager.Container.Resolve<ScrollBarVirtualController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel)			
	{
		var model = (ScrollBarVirtualViewModel)viewModel;
		model.Type = _Type;
		model.Min = _Min;
		model.Max = _Max;
	}
}
