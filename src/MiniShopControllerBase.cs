/*
 * Base class for the mini shop controller, derived from ShopController. CreateEmpty swaps in a
 * MiniShopViewModel, and Initialize runs the inherited shop setup before InitializeMiniShop.
 */
using UnityEngine;

public abstract class MiniShopControllerBase : ShopController
{
    public abstract void InitializeMiniShop(MiniShopViewModel miniShop);

    public override ViewModel CreateEmpty()
    {
        return new MiniShopViewModel(this, true);
    }

    public virtual MiniShopViewModel CreateMiniShop()
    {
        return (MiniShopViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        base.Initialize(viewModel);
        InitializeMiniShop((MiniShopViewModel)viewModel);
    }

    /// <summary>
    /// ReedemPet is an empty hook until a subclass overrides it.
    /// </summary>
    public virtual void ReedemPet(MiniShopViewModel miniShop) { }
}
