/*
 * Base controller for the pet info popup. CreateEmpty builds a PopupPetInfoViewModel bound to this
 * controller, Initialize calls the PopupController initialization before InitializePopupPetInfo,
 * and Select is an empty hook.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupPetInfoControllerBase : PopupController
{
	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupPetInfoViewModel(this, true);
	}

	public virtual PopupPetInfoViewModel CreatePopupPetInfo()
	{
		return (PopupPetInfoViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		// Throws InvalidCastException for any other view model type.
		this.InitializePopupPetInfo((PopupPetInfoViewModel)viewModel);
	}

	public abstract void InitializePopupPetInfo(PopupPetInfoViewModel popupPetInfo);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupPetInfo triggers Select.
	/// </summary>
	public virtual void Select(PopupPetInfoViewModel popupPetInfo) { }

	#endregion
}
