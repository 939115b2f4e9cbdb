/*
 * Base controller for coin shop items. CreateEmpty builds an ItemCoinViewModel, and Initialize
 * runs ItemShopController's initialization, then casts the view model and passes it to
 * InitializeItemCoin.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemCoinControllerBase : ItemShopController
{
	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemCoinViewModel(this, true);
	}

	public virtual ItemCoinViewModel CreateItemCoin()
	{
		return (ItemCoinViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		this.InitializeItemCoin((ItemCoinViewModel)viewModel);
	}

	public abstract void InitializeItemCoin(ItemCoinViewModel itemCoin);

	#endregion
}
