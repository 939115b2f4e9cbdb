/// <summary>
/// Pet shop popup: small and full pet items get a back-link to it when added.
/// </summary>
public class PopupPetsViewModel : PopupPetsViewModelBase {
    public PopupPetsViewModel(PopupPetsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupPetsViewModel() {
    }
    /// <summary>
    /// ShowAllPet, NumPet and CurPet only read and write their holders' values; nothing in this
    /// class reacts to a change.
    /// </summary>
    public virtual bool ShowAllPet {
        get {
            return _ShowAllPetProperty.Value;
        }
        set {
            _ShowAllPetProperty.Value = value;
        }
    }
    public virtual int NumPet {
        get {
            return _NumPetProperty.Value;
        }
        set {
            _NumPetProperty.Value = value;
        }
    }
    public virtual int CurPet {
        get {
            return _CurPetProperty.Value;
        }
        set {
            _CurPetProperty.Value = value;
        }
    }
    /// <summary>
    /// Holds the small pet items, while ItemsPet below holds the full ItemPetViewModel entries.
    /// Both collections link their new items back to this popup.
    /// </summary>
    public virtual ModelCollection<ItemPetSmallViewModel> Items {
        get {
            return _ItemsProperty;
        }
    }
    public virtual ModelCollection<ItemPetViewModel> ItemsPet {
        get {
            return _ItemsPetProperty;
        }
    }
    public virtual CommandWithSender<PopupPetsViewModel> Load {
        get {
            return _Load;
        }
        set {
            _Load = value;
        }
    }
    public virtual CommandWithSender<PopupPetsViewModel> ToggleCurPet {
        get {
            return _ToggleCurPet;
        }
        set {
            _ToggleCurPet = value;
        }
    }
    public virtual CommandWithSender<PopupPetsViewModel> RedeemPet {
        get {
            return _RedeemPet;
        }
        set {
            _RedeemPet = value;
        }
    }
    /// <summary>
    /// The controller must be a PopupPetsControllerBase, or the cast is null and the first binding,
    /// Load, throws. After the base wiring, Load, ToggleCurPet and RedeemPet are bound in that
    /// order.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupPetsControllerBase castedController = controller as PopupPetsControllerBase;
        Load = new CommandWithSender<PopupPetsViewModel>(this, castedController.Load);
        ToggleCurPet = new CommandWithSender<PopupPetsViewModel>(this, castedController.ToggleCurPet);
        RedeemPet = new CommandWithSender<PopupPetsViewModel>(this, castedController.RedeemPet);
    }
    /// <summary>
    /// Sets ParentPopupPets on each ItemPetSmallViewModel added to Items. Remove and Reset give
    /// null NewItems and return early, and removed items keep their link.
    /// </summary>
    protected override void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        if (args.NewItems == null) {
            return;
        }
        foreach (ItemPetSmallViewModel item in args.NewItems) {
            item.ParentPopupPets = this;
        }
    }
    /// <summary>
    /// Applies the same linking to ItemsPet, whose elements must be ItemPetViewModel; any other
    /// element type makes the foreach cast throw InvalidCastException.
    /// </summary>
    protected override void ItemsPetCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        if (args.NewItems == null) {
            return;
        }
        foreach (ItemPetViewModel item in args.NewItems) {
            item.ParentPopupPets = this;
        }
    }
}
