/*
 * Base class for shop item controllers, with injected MainMenu and NormalRun view models, the
 * ShopController, and empty Buy and Load hooks. It defines no CreateEmpty; the heart, normal and
 * reedem item bases each override it with their own view model type.
 */
using UnityEngine;

public abstract class ItemShopControllerBase : Controller
{
    public abstract void InitializeItemShop(ItemShopViewModel itemShop);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public ShopController ShopController { set; get; }

    public virtual ItemShopViewModel CreateItemShop()
    {
        return (ItemShopViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The cast throws InvalidCastException when the model is not an ItemShopViewModel.
        InitializeItemShop((ItemShopViewModel)viewModel);
    }

	/// <summary>
	/// Buy and Load are no-ops until a subclass overrides them.
	/// </summary>
	public virtual void Buy(ItemShopViewModel itemShop) {}

	public virtual void Load(ItemShopViewModel itemShop) {}
}
