/// <summary>
/// Shop entry for a consumable item: price, price type, remaining count and name.
/// </summary>
public class ItemNormalViewModel : ItemNormalViewModelBase {
    /// <summary>
    /// Hands the controller and the initialize flag to the base class. The parameterless
    /// constructor below creates the model without a controller.
    /// </summary>
    public ItemNormalViewModel(ItemNormalControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemNormalViewModel() {
    }
    /// <summary>
    /// Each property reads and writes the Value of the matching property object held by the base
    /// class, such as _PriceProperty for Price, so nothing is stored in this class.
    /// </summary>
    public virtual int Price {
        get {
            return _PriceProperty.Value;
        }
        set {
            _PriceProperty.Value = value;
        }
    }
    public virtual PriceType PriceType {
        get {
            return _PriceTypeProperty.Value;
        }
        set {
            _PriceTypeProperty.Value = value;
        }
    }
    public virtual int NumRemain {
        get {
            return _NumRemainProperty.Value;
        }
        set {
            _NumRemainProperty.Value = value;
        }
    }
    public virtual string Name {
        get {
            return _NameProperty.Value;
        }
        set {
            _NameProperty.Value = value;
        }
    }
}
