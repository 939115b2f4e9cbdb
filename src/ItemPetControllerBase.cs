/*
 * Base controller for pet shop items that also gets the PopupPetsController injected. CreateEmpty
 * builds an ItemPetViewModel, Initialize runs the ItemShopController initialization before
 * InitializeItemPet, and ToggleSelect is an empty hook.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemPetControllerBase : ItemShopController
{
	#region Injections...

	[Inject]
	public PopupPetsController PopupPetsController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemPetViewModel(this, true);
	}

	public virtual ItemPetViewModel CreateItemPet()
	{
		return (ItemPetViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		// Parent initialization runs before the typed hook.
		base.Initialize(viewModel);
		this.InitializeItemPet((ItemPetViewModel)viewModel);
	}

	public abstract void InitializeItemPet(ItemPetViewModel itemPet);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when ItemPet triggers ToggleSelect.
	/// </summary>
	public virtual void ToggleSelect(ItemPetViewModel itemPet) { }

	#endregion
}
