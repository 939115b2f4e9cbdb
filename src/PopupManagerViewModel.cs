/// <summary>
/// Stack of popups: the active type, lock and toggle flags; added popups get a back-link.
/// </summary>
public class PopupManagerViewModel : PopupManagerViewModelBase {
    public PopupManagerViewModel(PopupManagerControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupManagerViewModel() {
    }
    /// <summary>
    /// Holds a PopupType, the same enum that PopupViewModel.Type uses.
    /// </summary>
    public virtual PopupType PopupActive {
        get {
            return _PopupActiveProperty.Value;
        }
        set {
            _PopupActiveProperty.Value = value;
        }
    }
    public virtual bool Lock {
        get {
            return _LockProperty.Value;
        }
        set {
            _LockProperty.Value = value;
        }
    }
    public virtual bool IsToggle {
        get {
            return _IsToggleProperty.Value;
        }
        set {
            _IsToggleProperty.Value = value;
        }
    }
    public virtual CommandWithSender<PopupManagerViewModel> CloseTop {
        get {
            return _CloseTop;
        }
        set {
            _CloseTop = value;
        }
    }
    public virtual CommandWithSender<PopupManagerViewModel> ToggleAvailable {
        get {
            return _ToggleAvailable;
        }
        set {
            _ToggleAvailable = value;
        }
    }
    /// <summary>
    /// Binds only CloseTop and ToggleAvailable and does not call base.WireCommands. A controller
    /// that is not a PopupManagerControllerBase makes the cast null, and the first binding throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        PopupManagerControllerBase castedController = controller as PopupManagerControllerBase;
        CloseTop = new CommandWithSender<PopupManagerViewModel>(this, castedController.CloseTop);
        ToggleAvailable = new CommandWithSender<PopupManagerViewModel>(this, castedController.ToggleAvailable);
    }
    /// <summary>
    /// Each popup added to Popups gets ParentPopupManager, the field declared by PopupViewModel,
    /// set to this manager. NewItems is null on Remove and Reset, which return early. Every new
    /// element must be a PopupViewModel or a subclass, or the foreach cast throws
    /// InvalidCastException.
    /// </summary>
    protected override void PopupsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        if (args.NewItems == null) {
            return;
        }
        foreach (PopupViewModel item in args.NewItems) {
            item.ParentPopupManager = this;
        }
    }
}
