/*
 * Base controller for the play-on popup, injected with NormalRunController. CreateEmpty builds a
 * PopupPlayOnViewModel, and Initialize runs the PopupController initialization before
 * InitializePopupPlayOn. Restart, Revive and Open are empty hooks that do nothing until a subclass
 * overrides them.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupPlayOnControllerBase : PopupController
{
	#region Injections...

	[Inject]
	public NormalRunController NormalRunController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupPlayOnViewModel(this, true);
	}

	/// <summary>
	/// Casts the inherited Create result, so it throws if that is not a PopupPlayOnViewModel.
	/// </summary>
	public virtual PopupPlayOnViewModel CreatePopupPlayOn()
	{
		return (PopupPlayOnViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		this.InitializePopupPlayOn((PopupPlayOnViewModel)viewModel);
	}

	public abstract void InitializePopupPlayOn(PopupPlayOnViewModel popupPlayOn);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupPlayOn triggers Restart.
	/// </summary>
	public virtual void Restart(PopupPlayOnViewModel popupPlayOn) { }

	/// <summary>
	/// Called when PopupPlayOn triggers Revive.
	/// </summary>
	public virtual void Revive(PopupPlayOnViewModel popupPlayOn) { }

	/// <summary>
	/// Called when PopupPlayOn triggers Open.
	/// </summary>
	public virtual void Open(PopupPlayOnViewModel popupPlayOn) { }

	#endregion
}
