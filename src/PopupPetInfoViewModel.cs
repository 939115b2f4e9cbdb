/// <summary>
/// Pet details popup: pet id, title and ownership, with the Select command.
/// </summary>
public class PopupPetInfoViewModel : PopupPetInfoViewModelBase {
    public PopupPetInfoViewModel(PopupPetInfoControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupPetInfoViewModel() {
    }
    /// <summary>
    /// Id, Title and Owner each pass straight through to the Value of their holder. No setter
    /// checks or converts its input, so Title may be null.
    /// </summary>
    public virtual int Id {
        get {
            return _IdProperty.Value;
        }
        set {
            _IdProperty.Value = value;
        }
    }
    public virtual string Title {
        get {
            return _TitleProperty.Value;
        }
        set {
            _TitleProperty.Value = value;
        }
    }
    public virtual bool Owner {
        get {
            return _OwnerProperty.Value;
        }
        set {
            _OwnerProperty.Value = value;
        }
    }
    public virtual CommandWithSender<PopupPetInfoViewModel> Select {
        get {
            return _Select;
        }
        set {
            _Select = value;
        }
    }
    /// <summary>
    /// Requires a PopupPetInfoControllerBase: with another controller the as-cast yields null and
    /// binding Select throws. The base class's commands are wired first.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupPetInfoControllerBase castedController = controller as PopupPetInfoControllerBase;
        Select = new CommandWithSender<PopupPetInfoViewModel>(this, castedController.Select);
    }
}
