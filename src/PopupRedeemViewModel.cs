/// <summary>
/// Redeem popup with the Draw command.
/// </summary>
public class PopupRedeemViewModel : PopupRedeemViewModelBase {
    public PopupRedeemViewModel(PopupRedeemControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupRedeemViewModel() {
    }
    public virtual CommandWithSender<PopupRedeemViewModel> Draw {
        get {
            return _Draw;
        }
        set {
            _Draw = value;
        }
    }
    /// <summary>
    /// Binds Draw after the base commands. The controller must be a PopupRedeemControllerBase,
    /// since the as-cast otherwise gives null and creating the Draw delegate throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupRedeemControllerBase castedController = controller as PopupRedeemControllerBase;
        Draw = new CommandWithSender<PopupRedeemViewModel>(this, castedController.Draw);
    }
}
