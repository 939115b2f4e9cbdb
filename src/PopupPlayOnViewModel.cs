/// <summary>
/// Revive popup of a run with the Restart, Revive and Open commands.
/// </summary>
public class PopupPlayOnViewModel : PopupPlayOnViewModelBase {
    /// <summary>
    /// Back-link to a run, set only through ParentNormalRun; nothing in this class assigns it.
    /// </summary>
    private NormalRunViewModel _ParentNormalRun;
    public PopupPlayOnViewModel(PopupPlayOnControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupPlayOnViewModel() {
    }
    /// <summary>
    /// The three commands are plain fields with public setters, so WireCommands or any caller can
    /// replace them.
    /// </summary>
    public virtual CommandWithSender<PopupPlayOnViewModel> Restart {
        get {
            return _Restart;
        }
        set {
            _Restart = value;
        }
    }
    public virtual CommandWithSender<PopupPlayOnViewModel> Revive {
        get {
            return _Revive;
        }
        set {
            _Revive = value;
        }
    }
    public virtual CommandWithSender<PopupPlayOnViewModel> Open {
        get {
            return _Open;
        }
        set {
            _Open = value;
        }
    }
    public virtual NormalRunViewModel ParentNormalRun {
        get {
            return _ParentNormalRun;
        }
        set {
            _ParentNormalRun = value;
        }
    }
    /// <summary>
    /// Needs a PopupPlayOnControllerBase; otherwise the as-cast is null, and binding Restart throws
    /// before Revive and Open are set. After the base commands come Restart, Revive and Open.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupPlayOnControllerBase castedController = controller as PopupPlayOnControllerBase;
        Restart = new CommandWithSender<PopupPlayOnViewModel>(this, castedController.Restart);
        Revive = new CommandWithSender<PopupPlayOnViewModel>(this, castedController.Revive);
        Open = new CommandWithSender<PopupPlayOnViewModel>(this, castedController.Open);
    }
}
