/// <summary>
/// Character upgrade popup: the avatar shown and the Upgrade command.
/// </summary>
public class PopupUpgradeViewModel : PopupUpgradeViewModelBase {
    public PopupUpgradeViewModel(PopupUpgradeControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupUpgradeViewModel() {
    }
    public virtual AvatarViewModel Avatar {
        get {
            return _AvatarProperty.Value;
        }
        // Stores the avatar, then sets its ParentPopupUpgrade. An AvatarViewModel also has a
        // separate ParentPopupEndGame link, so one avatar can point at both popups. Null clears
        // the property and leaves the old avatar's link untouched.
        set {
            _AvatarProperty.Value = value;
            if (value != null) {
                value.ParentPopupUpgrade = this;
            }
        }
    }
    public virtual CommandWithSender<PopupUpgradeViewModel> Upgrade {
        get {
            return _Upgrade;
        }
        set {
            _Upgrade = value;
        }
    }
    /// <summary>
    /// A controller that is not a PopupUpgradeControllerBase makes the cast null, and binding
    /// Upgrade throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupUpgradeControllerBase castedController = controller as PopupUpgradeControllerBase;
        Upgrade = new CommandWithSender<PopupUpgradeViewModel>(this, castedController.Upgrade);
    }
}
