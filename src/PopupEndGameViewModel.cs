/// <summary>
/// End-of-run popup: score label, end state, avatar and pet, and the Share command.
/// </summary>
public class PopupEndGameViewModel : PopupEndGameViewModelBase {
    public PopupEndGameViewModel(PopupEndGameControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupEndGameViewModel() {
    }
    public virtual LabelNumberViewModel CurScore {
        get {
            return _CurScoreProperty.Value;
        }
        // Stores the score model first, then points its ParentPopupEndGame back here. Assigning
        // null clears the property but leaves the previous model's back-link as it was. Avatar and
        // AvatarPet follow the same order.
        set {
            _CurScoreProperty.Value = value;
            if (value != null) {
                value.ParentPopupEndGame = this;
            }
        }
    }
    /// <summary>
    /// Hands out the P&lt;StateEnd&gt; holder itself so callers can bind to it, while State below
    /// only reads or writes its Value.
    /// </summary>
    public virtual P<StateEnd> StateProperty {
        get {
            return _StateProperty;
        }
    }
    public virtual StateEnd State {
        get {
            return _StateProperty.Value;
        }
        set {
            _StateProperty.Value = value;
        }
    }
    public virtual AvatarViewModel Avatar {
        get {
            return _AvatarProperty.Value;
        }
        set {
            _AvatarProperty.Value = value;
            if (value != null) {
                value.ParentPopupEndGame = this;
            }
        }
    }
    public virtual AvatarPetViewModel AvatarPet {
        get {
            return _AvatarPetProperty.Value;
        }
        set {
            _AvatarPetProperty.Value = value;
            if (value != null) {
                value.ParentPopupEndGame = this;
            }
        }
    }
    public virtual CommandWithSender<PopupEndGameViewModel> Share {
        get {
            return _Share;
        }
        set {
            _Share = value;
        }
    }
    /// <summary>
    /// Requires a PopupEndGameControllerBase: any other controller makes the as-cast null, and
    /// creating the Share delegate then throws. The base wiring runs before Share is bound.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupEndGameControllerBase castedController = controller as PopupEndGameControllerBase;
        Share = new CommandWithSender<PopupEndGameViewModel>(this, castedController.Share);
    }
}
