/*
 * Base controller for the end-game popup. It receives the label number, avatar and pet avatar
 * controllers by injection and builds a PopupEndGameViewModel in CreateEmpty. Initialize runs
 * PopupController initialization before InitializePopupEndGame. Share is an empty hook for
 * subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupEndGameControllerBase : PopupController
{
	#region Injections...

	[Inject]
	public LabelNumberController LabelNumberController { get; set; }
	[Inject]
	public AvatarController AvatarController { get; set; }
	[Inject]
	public AvatarPetController AvatarPetController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupEndGameViewModel(this, true);
	}

	/// <summary>
	/// Returns the inherited Create result cast to PopupEndGameViewModel, so a mismatched type
	/// throws.
	/// </summary>
	public virtual PopupEndGameViewModel CreatePopupEndGame()
	{
		return (PopupEndGameViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		this.InitializePopupEndGame((PopupEndGameViewModel)viewModel);
	}

	public abstract void InitializePopupEndGame(PopupEndGameViewModel popupEndGame);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupEndGame triggers Share.
	/// </summary>
	public virtual void Share(PopupEndGameViewModel popupEndGame) { }

	#endregion
}
