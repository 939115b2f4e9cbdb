/// <summary>
/// The pet shop, adding a Number counter.
/// </summary>
public class PetShopViewModel : PetShopViewModelBase {
    public PetShopViewModel(PetShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PetShopViewModel() {
    }
    public virtual int Number {
        get {
            return _NumberProperty.Value;
        }
        set {
            _NumberProperty.Value = value;
        }
    }
}
