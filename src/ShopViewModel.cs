/// <summary>
/// Shared shop: its items, each linked back to the shop, and the Load command.
/// </summary>
public class ShopViewModel : ShopViewModelBase {
    public ShopViewModel(ShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ShopViewModel() {
    }
    public virtual ModelCollection<ItemShopViewModel> Items {
        get {
            return _ItemsProperty;
        }
    }
    public virtual CommandWithSender<ShopViewModel> Load {
        get {
            return _Load;
        }
        set {
            _Load = value;
        }
    }
    /// <summary>
    /// Binds only Load, without calling base.WireCommands. A controller other than a
    /// ShopControllerBase makes the cast null, and binding Load throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        ShopControllerBase castedController = controller as ShopControllerBase;
        Load = new CommandWithSender<ShopViewModel>(this, castedController.Load);
    }
    /// <summary>
    /// New ItemShopViewModel elements of Items get ParentShop set to this shop. Remove and Reset
    /// give null NewItems and return early, and any other element type makes the foreach cast
    /// throw.
    /// </summary>
    protected override void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        if (args.NewItems == null) {
            return;
        }
        foreach (ItemShopViewModel item in args.NewItems) {
            item.ParentShop = this;
        }
    }
}
