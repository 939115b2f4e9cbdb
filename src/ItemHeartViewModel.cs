/// <summary>
/// Shop entry selling hearts: how many and at what price.
/// </summary>
public class ItemHeartViewModel : ItemHeartViewModelBase {
    public ItemHeartViewModel(ItemHeartControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemHeartViewModel() {
    }
    public virtual int NumHeart {
        get {
            return _NumHeartProperty.Value;
        }
        set {
            _NumHeartProperty.Value = value;
        }
    }
    public virtual int Price {
        get {
            return _PriceProperty.Value;
        }
        set {
            _PriceProperty.Value = value;
        }
    }
}
