/*
 * Base controller for the pets popup, injected with the controllers of both pet item kinds,
 * ItemPetSmallController and ItemPetController. CreateEmpty builds a PopupPetsViewModel, and
 * Initialize runs the PopupController initialization and then the abstract InitializePopupPets.
 * Load, ToggleCurPet and RedeemPet are empty hooks for subclasses to override.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PopupPetsControllerBase : PopupController
{
	#region Injections...

	[Inject]
	public ItemPetSmallController ItemPetSmallController { get; set; }
	[Inject]
	public ItemPetController ItemPetController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PopupPetsViewModel(this, true);
	}

	public virtual PopupPetsViewModel CreatePopupPets()
	{
		return (PopupPetsViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Parent initialization comes before the typed hook.
		base.Initialize(viewModel);
		this.InitializePopupPets((PopupPetsViewModel)viewModel);
	}

	public abstract void InitializePopupPets(PopupPetsViewModel popupPets);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when PopupPets triggers Load.
	/// </summary>
	public virtual void Load(PopupPetsViewModel popupPets) { }

	/// <summary>
	/// Called when PopupPets triggers ToggleCurPet.
	/// </summary>
	public virtual void ToggleCurPet(PopupPetsViewModel popupPets) { }

	/// <summary>
	/// Called when PopupPets triggers RedeemPet.
	/// </summary>
	public virtual void RedeemPet(PopupPetsViewModel popupPets) { }

	#endregion
}
