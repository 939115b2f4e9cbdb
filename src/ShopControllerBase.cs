/*
 * Base class for the shop controller, with injected MainMenu and NormalRun view models, the
 * ItemShopController, and an empty Load hook. It has no CreateEmpty, and MiniShopControllerBase
 * overrides that with a MiniShopViewModel.
 */
using UnityEngine;

public abstract class ShopControllerBase : Controller
{
    public abstract void InitializeShop(ShopViewModel shop);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public ItemShopController ItemShopController { set; get; }

    public virtual ShopViewModel CreateShop()
    {
        return (ShopViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The cast throws InvalidCastException when the model is not a ShopViewModel.
        InitializeShop((ShopViewModel)viewModel);
    }

	/// <summary>
	/// Load does nothing unless a subclass overrides it.
	/// </summary>
	public virtual void Load(ShopViewModel shop) {}
}
