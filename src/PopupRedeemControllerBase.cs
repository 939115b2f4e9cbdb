/*
 * Base controller for the redeem popup. CreateEmpty builds a PopupRedeemViewModel, Initialize runs
 * PopupController initialization before InitializePopupRedeem, and Draw is an empty hook to
 * override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupRedeemControllerBase : PopupController
{
	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupRedeemViewModel(this, true);
	}

	public virtual PopupRedeemViewModel CreatePopupRedeem()
	{
		return (PopupRedeemViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Parent initialization runs before the typed hook.
		base.Initialize(viewModel);
		this.InitializePopupRedeem((PopupRedeemViewModel)viewModel);
	}

	public abstract void InitializePopupRedeem(PopupRedeemViewModel popupRedeem);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupRedeem triggers Draw.
	/// </summary>
	public virtual void Draw(PopupRedeemViewModel popupRedeem) { }

	#endregion
}
