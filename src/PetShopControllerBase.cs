/*
 * Base controller for the pet shop, extending ShopController. CreateEmpty builds a
 * PetShopViewModel, and Initialize runs the ShopController initialization before the abstract
 * InitializePetShop.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class PetShopControllerBase : ShopController
{
	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new PetShopViewModel(this, true);
	}

	public virtual PetShopViewModel CreatePetShop()
	{
		return (PetShopViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		this.InitializePetShop((PetShopViewModel)viewModel);
	}

	public abstract void InitializePetShop(PetShopViewModel petShop);

	#endregion
}
