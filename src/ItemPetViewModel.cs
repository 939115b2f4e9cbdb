/// <summary>
/// Pet entry of the pets popup: selection state and the ToggleSelect command.
/// </summary>
public class ItemPetViewModel : ItemPetViewModelBase {
    /// <summary>
    /// PopupPetsViewModel back-link, kept as a plain field set from outside this class.
    /// </summary>
    private PopupPetsViewModel _ParentPopupPets;
    public ItemPetViewModel(ItemPetControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemPetViewModel() {
    }
    /// <summary>
    /// Reads and writes the Value of the base class's _SelectedProperty.
    /// </summary>
    public virtual bool Selected {
        get {
            return _SelectedProperty.Value;
        }
        set {
            _SelectedProperty.Value = value;
        }
    }
    public virtual CommandWithSender<ItemPetViewModel> ToggleSelect {
        get {
            return _ToggleSelect;
        }
        set {
            _ToggleSelect = value;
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
        // Base commands are wired before ToggleSelect, which sends this entry to the controller's
        // ToggleSelect. A controller of another type leaves the cast null, and the handler read
        // throws.
        base.WireCommands(controller);
        ItemPetControllerBase castedController = controller as ItemPetControllerBase;
        ToggleSelect = new CommandWithSender<ItemPetViewModel>(this, castedController.ToggleSelect);
    }
}
