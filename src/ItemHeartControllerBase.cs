/*
 * Base class for the heart item controller, built on ItemShopController. It creates
 * ItemHeartViewModel instances and adds an item-specific initialization step after the inherited
 * one.
 */
using UnityEngine;

public abstract class ItemHeartControllerBase : ItemShopController
{
    public abstract void InitializeItemHeart(ItemHeartViewModel itemHeart);

    public override ViewModel CreateEmpty()
    {
        return new ItemHeartViewModel(this, true);
    }

    public virtual ItemHeartViewModel CreateItemHeart()
    {
        return (ItemHeartViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The inherited ItemShopController initialization runs first, so InitializeItemHeart
        // receives the model after that shared setup.
        base.Initialize(viewModel);
        InitializeItemHeart((ItemHeartViewModel)viewModel);
    }
}
