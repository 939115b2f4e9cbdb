/*
 * Base controller for the vehicles popup. CreateEmpty builds a PopupVehiclesViewModel bound to
 * this controller, and Initialize runs the PopupController initialization before passing the cast
 * view model to InitializePopupVehicles.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupVehiclesControllerBase : PopupController
{
	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupVehiclesViewModel(this, true);
	}

	public virtual PopupVehiclesViewModel CreatePopupVehicles()
	{
		return (PopupVehiclesViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		this.InitializePopupVehicles((PopupVehiclesViewModel)viewModel);
	}

	public abstract void InitializePopupVehicles(PopupVehiclesViewModel popupVehicles);

	#endregion
}
