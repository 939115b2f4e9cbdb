/// <summary>
/// Shared shop entry: its id, the Buy and Load commands and the shop that lists it.
/// </summary>
public class ItemShopViewModel : ItemShopViewModelBase {
    /// <summary>
    /// Back-link to the ShopViewModel, a plain field that this class never sets itself.
    /// </summary>
    private ShopViewModel _ParentShop;
    public ItemShopViewModel(ItemShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemShopViewModel() {
    }
    /// <summary>
    /// Reads and writes the Value of _IdProperty from the base class.
    /// </summary>
    public virtual int Id {
        get {
            return _IdProperty.Value;
        }
        set {
            _IdProperty.Value = value;
        }
    }
    public virtual CommandWithSender<ItemShopViewModel> Buy {
        get {
            return _Buy;
        }
        set {
            _Buy = value;
        }
    }
    public virtual CommandWithSender<ItemShopViewModel> Load {
        get {
            return _Load;
        }
        set {
            _Load = value;
        }
    }
    public virtual ShopViewModel ParentShop {
        get {
            return _ParentShop;
        }
        set {
            _ParentShop = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // Only Buy and Load are wired here, each sending this entry to the controller handler of
        // the same name. A controller that is not an ItemShopControllerBase makes the cast null,
        // and the first handler read throws NullReferenceException.
        ItemShopControllerBase castedController = controller as ItemShopControllerBase;
        Buy = new CommandWithSender<ItemShopViewModel>(this, castedController.Buy);
        Load = new CommandWithSender<ItemShopViewModel>(this, castedController.Load);
    }
}
