/// <summary>
/// Alert popup showing a text, opened through Open.
/// </summary>
public class PopupAlertViewModel : PopupAlertViewModelBase {
    public PopupAlertViewModel(PopupAlertControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupAlertViewModel() {
    }
    /// <summary>
    /// Reads and writes the Value of the base class's _TextProperty.
    /// </summary>
    public virtual string Text {
        get {
            return _TextProperty.Value;
        }
        set {
            _TextProperty.Value = value;
        }
    }
    public virtual CommandWithSender<PopupAlertViewModel> Open {
        get {
            return _Open;
        }
        set {
            _Open = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // Base commands are wired first, then Open sends this popup to the controller's Open
        // handler. A controller of another type makes the cast null, so that read throws.
        base.WireCommands(controller);
        PopupAlertControllerBase castedController = controller as PopupAlertControllerBase;
        Open = new CommandWithSender<PopupAlertViewModel>(this, castedController.Open);
    }
}
