/// <summary>
/// Loading popup of a run, opened through Open.
/// </summary>
public class PopupLoadingViewModel : PopupLoadingViewModelBase {
    /// <summary>
    /// Back-link to a run, held in a plain field and set only through ParentNormalRun; nothing in
    /// this class assigns it.
    /// </summary>
    private NormalRunViewModel _ParentNormalRun;
    public PopupLoadingViewModel(PopupLoadingControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupLoadingViewModel() {
    }
    public virtual CommandWithSender<PopupLoadingViewModel> Open {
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
    /// Needs a PopupLoadingControllerBase: with any other controller the as-cast is null and
    /// binding Open throws. Base commands are bound first.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupLoadingControllerBase castedController = controller as PopupLoadingControllerBase;
        Open = new CommandWithSender<PopupLoadingViewModel>(this, castedController.Open);
    }
}
