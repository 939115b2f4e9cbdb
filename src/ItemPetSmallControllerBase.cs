/*
 * Base controller for small pet shop items. It also gets the injected PopupPetsController and
 * builds an ItemPetSmallViewModel in CreateEmpty. Initialize goes through ItemShopController
 * before handing the cast view model to InitializeItemPetSmall. Select is an empty hook.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemPetSmallControllerBase : ItemShopController
{
	#region Injections...

	[Inject]
	public PopupPetsController PopupPetsController { get; set; }

	#endregion

	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemPetSmallViewModel(this, true);
	}

	public virtual ItemPetSmallViewModel CreateItemPetSmall()
	{
		return (ItemPetSmallViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		// A view model of another type throws InvalidCastException here.
		this.InitializeItemPetSmall((ItemPetSmallViewModel)viewModel);
	}

	public abstract void InitializeItemPetSmall(ItemPetSmallViewModel itemPetSmall);

	#endregion

	#region Handlers...

	/// <summary>
	/// Called when ItemPetSmall triggers Select.
	/// </summary>
	public virtual void Select(ItemPetSmallViewModel itemPetSmall) { }

	#endregion
}
