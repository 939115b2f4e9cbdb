/*
 * Base class for the normal item controller, built on ItemShopController. It creates
 * ItemNormalViewModel instances and adds an item-specific initialization step after the inherited
 * one.
 */
using UnityEngine;

public abstract class ItemNormalControllerBase : ItemShopController
{
    public abstract void InitializeItemNormal(ItemNormalViewModel itemNormal);

    public override ViewModel CreateEmpty()
    {
        return new ItemNormalViewModel(this, true);
    }

    public virtual ItemNormalViewModel CreateItemNormal()
    {
        return (ItemNormalViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The inherited ItemShopController setup runs before InitializeItemNormal, so the subclass
        // step sees a model that the shared code has already prepared.
        base.Initialize(viewModel);
        InitializeItemNormal((ItemNormalViewModel)viewModel);
    }
}
