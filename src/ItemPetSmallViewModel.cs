/// <summary>
/// Small pet entry of the pets popup: ownership and the Select command.
/// </summary>
public class ItemPetSmallViewModel : ItemPetSmallViewModelBase {
    /// <summary>
    /// Back-link to a PopupPetsViewModel, kept as a plain field set from outside this class, with
    /// no change notification.
    /// </summary>
    private PopupPetsViewModel _ParentPopupPets;
    public ItemPetSmallViewModel(ItemPetSmallControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemPetSmallViewModel() {
    }
    public virtual bool Owner {
        get {
            return _OwnerProperty.Value;
        }
        set {
            _OwnerProperty.Value = value;
        }
    }
    public virtual CommandWithSender<ItemPetSmallViewModel> Select {
        get {
            return _Select;
        }
        set {
            _Select = value;
        }
    }
    public virtual PopupPetsViewModel ParentPopupPets {
        get {
            return _ParentPopupPets;
        }
        set {
            _ParentPopupPets = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // The base commands are wired first, then Select wraps the controller's Select handler
        // with this entry as sender. A controller that is not an ItemPetSmallControllerBase makes
        // the cast null, and the handler read throws.
        base.WireCommands(controller);
        ItemPetSmallControllerBase castedController = controller as ItemPetSmallControllerBase;
        Select = new CommandWithSender<ItemPetSmallViewModel>(this, castedController.Select);
    }
}
