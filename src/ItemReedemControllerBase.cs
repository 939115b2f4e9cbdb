/*
 * Base class for the reedem item controller, built on ItemShopController. It creates
 * ItemReedemViewModel instances and runs InitializeItemReedem after the inherited initialization.
 */
using UnityEngine;

public abstract class ItemReedemControllerBase : ItemShopController
{
    public abstract void InitializeItemReedem(ItemReedemViewModel itemReedem);

    public override ViewModel CreateEmpty()
    {
        return new ItemReedemViewModel(this, true);
    }

    public virtual ItemReedemViewModel CreateItemReedem()
    {
        return (ItemReedemViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The shared item shop initialization must come first, which keeps InitializeItemReedem
        // from running on a model that skipped it.
        base.Initialize(viewModel);
        InitializeItemReedem((ItemReedemViewModel)viewModel);
    }
}
