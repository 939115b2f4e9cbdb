/*
 * Base controller for the characters popup, extending PopupController and injected with
 * ItemCharacterController. CreateEmpty builds a PopupCharactersViewModel, Initialize runs the
 * popup initialization before InitializePopupCharacters, and Load is an empty hook.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupCharactersControllerBase : PopupController
{
	#region Injections...

	[Inject]
	public ItemCharacterController ItemCharacterController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupCharactersViewModel(this, true);
	}

	public virtual PopupCharactersViewModel CreatePopupCharacters()
	{
		return (PopupCharactersViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Popup-level initialization runs first, then the typed hook.
		base.Initialize(viewModel);
		this.InitializePopupCharacters((PopupCharactersViewModel)viewModel);
	}

	public abstract void InitializePopupCharacters(PopupCharactersViewModel popupCharacters);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupCharacters triggers Load.
	/// </summary>
	public virtual void Load(PopupCharactersViewModel popupCharacters) { }

	#endregion
}
