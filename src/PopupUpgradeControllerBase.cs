/*
 * Base controller for the upgrade popup, injected with AvatarController. CreateEmpty builds a
 * PopupUpgradeViewModel, Initialize runs PopupController initialization and then
 * InitializePopupUpgrade, and Upgrade is an empty hook for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupUpgradeControllerBase : PopupController
{
	#region Injections...

	[Inject]
	public AvatarController AvatarController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupUpgradeViewModel(this, true);
	}

	public virtual PopupUpgradeViewModel CreatePopupUpgrade()
	{
		return (PopupUpgradeViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		// A view model of any other type makes this cast throw InvalidCastException.
		this.InitializePopupUpgrade((PopupUpgradeViewModel)viewModel);
	}

	public abstract void InitializePopupUpgrade(PopupUpgradeViewModel popupUpgrade);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupUpgrade triggers Upgrade.
	/// </summary>
	public virtual void Upgrade(PopupUpgradeViewModel popupUpgrade) { }

	#endregion
}
