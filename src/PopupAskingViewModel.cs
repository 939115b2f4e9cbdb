/// <summary>
/// Question popup with a title and text, answered through Ok or Cancel.
/// </summary>
public class PopupAskingViewModel : PopupAskingViewModelBase {
    public PopupAskingViewModel(PopupAskingControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupAskingViewModel() {
    }
    /// <summary>
    /// Title, Text and Init each read and write the Value of the matching base-class property
    /// object. Init is a bool separate from any command.
    /// </summary>
    public virtual string Title {
        get {
            return _TitleProperty.Value;
        }
        set {
            _TitleProperty.Value = value;
        }
    }
    public virtual string Text {
        get {
            return _TextProperty.Value;
        }
        set {
            _TextProperty.Value = value;
        }
    }
    public virtual bool Init {
        get {
            return _InitProperty.Value;
        }
        set {
            _InitProperty.Value = value;
        }
    }
    public virtual CommandWithSender<PopupAskingViewModel> Cancel {
        get {
            return _Cancel;
        }
        set {
            _Cancel = value;
        }
    }
    public virtual CommandWithSender<PopupAskingViewModel> Ok {
        get {
            return _Ok;
        }
        set {
            _Ok = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // Base commands are wired first, then Cancel and Ok, each sending this popup to the
        // controller handler of the same name.
        base.WireCommands(controller);
        // A controller that is not a PopupAskingControllerBase makes this cast null, so reading
        // Cancel from it throws NullReferenceException before Ok is wired.
        PopupAskingControllerBase castedController = controller as PopupAskingControllerBase;
        Cancel = new CommandWithSender<PopupAskingViewModel>(this, castedController.Cancel);
        Ok = new CommandWithSender<PopupAskingViewModel>(this, castedController.Ok);
    }
}
