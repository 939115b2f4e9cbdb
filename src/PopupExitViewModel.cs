/// <summary>
/// Exit confirmation popup with the Yes command.
/// </summary>
public class PopupExitViewModel : PopupExitViewModelBase {
    public PopupExitViewModel(PopupExitControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupExitViewModel() {
    }
    public virtual CommandWithSender<PopupExitViewModel> Yes {
        get {
            return _Yes;
        }
        set {
            _Yes = value;
        }
    }
    /// <summary>
    /// Binds Yes to the controller's handler after the base commands. A controller that is not a
    /// PopupExitControllerBase leaves castedController null, and the binding then throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupExitControllerBase castedController = controller as PopupExitControllerBase;
        Yes = new CommandWithSender<PopupExitViewModel>(this, castedController.Yes);
    }
}
