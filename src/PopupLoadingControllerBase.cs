/*
 * Base controller for the loading popup, injected with NormalRunController. CreateEmpty builds a
 * PopupLoadingViewModel, Initialize runs the PopupController initialization and then the abstract
 * InitializePopupLoading, and Open is an empty hook to override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupLoadingControllerBase : PopupController
{
	#region Injections...

	[Inject]
	public NormalRunController NormalRunController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupLoadingViewModel(this, true);
	}

	public virtual PopupLoadingViewModel CreatePopupLoading()
	{
		return (PopupLoadingViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Parent initialization runs before the typed hook sees the view model.
		base.Initialize(viewModel);
		this.InitializePopupLoading((PopupLoadingViewModel)viewModel);
	}

	public abstract void InitializePopupLoading(PopupLoadingViewModel popupLoading);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupLoading triggers Open.
	/// </summary>
	public virtual void Open(PopupLoadingViewModel popupLoading) { }

	#endregion
}
