/*
 * Base controller for diamond shop items. CreateEmpty builds an ItemDiamondViewModel bound to this
 * controller, and Initialize runs ItemShopController's initialization before casting and passing
 * the view model to InitializeItemDiamond.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public abstract class ItemDiamondControllerBase : ItemShopController
{
	#region Initializations...

	public override ViewModel CreateEmpty()
	{
		return new ItemDiamondViewModel(this, true);
	}

	public virtual ItemDiamondViewModel CreateItemDiamond()
	{
		return (ItemDiamondViewModel)Create();
	}

	public override void Initialize(ViewModel viewModel)
	{
		base.Initialize(viewModel);
		this.InitializeItemDiamond((ItemDiamondViewModel)viewModel);
	}

	public abstract void InitializeItemDiamond(ItemDiamondViewModel itemDiamond);

	#endregion
}
