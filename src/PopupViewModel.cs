/// <summary>
/// Common popup state: visibility, popup type, move animation and the Close command.
/// </summary>
public class PopupViewModel : PopupViewModelBase {
    private PopupManagerViewModel _ParentPopupManager;
    public PopupViewModel(PopupControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupViewModel() {
    }
    public virtual bool Active {
        get {
            return _ActiveProperty.Value;
        }
        set {
            _ActiveProperty.Value = value;
        }
    }
    /// <summary>
    /// Uses the same PopupType enum that the manager stores in PopupActive.
    /// </summary>
    public virtual PopupType Type {
        get {
            return _TypeProperty.Value;
        }
        set {
            _TypeProperty.Value = value;
        }
    }
    public virtual MoveType MoveType {
        get {
            return _MoveTypeProperty.Value;
        }
        set {
            _MoveTypeProperty.Value = value;
        }
    }
    public virtual CommandWithSender<PopupViewModel> Close {
        get {
            return _Close;
        }
        set {
            _Close = value;
        }
    }
    /// <summary>
    /// Set by PopupManagerViewModel.PopupsCollectionChanged when this popup is added to a manager's
    /// Popups. It stays null until then, and removal from the manager does not clear it.
    /// </summary>
    public virtual PopupManagerViewModel ParentPopupManager {
        get {
            return _ParentPopupManager;
        }
        set {
            _ParentPopupManager = value;
        }
    }
    /// <summary>
    /// Binds only Close, without calling base.WireCommands. A controller that is not a
    /// PopupControllerBase makes the cast null, and binding Close throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        PopupControllerBase castedController = controller as PopupControllerBase;
        Close = new CommandWithSender<PopupViewModel>(this, castedController.Close);
    }
}
