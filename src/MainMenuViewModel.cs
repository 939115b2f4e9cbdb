/// <summary>
/// The main menu: the player's info and the Rating and Play commands.
/// </summary>
public class MainMenuViewModel : MainMenuViewModelBase {
    public MainMenuViewModel(MainMenuControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public MainMenuViewModel() {
    }
    public virtual UserInfoViewModel UserInfo {
        get {
            return _UserInfoProperty.Value;
        }
        set {
            _UserInfoProperty.Value = value;
            // A non-null UserInfo gets its ParentMainMenu pointed here. Setting null leaves the
            // earlier UserInfo's link as it was.
            if (value != null) {
                value.ParentMainMenu = this;
            }
        }
    }
    public virtual CommandWithSender<MainMenuViewModel> Rating {
        get {
            return _Rating;
        }
        set {
            _Rating = value;
        }
    }
    public virtual CommandWithSender<MainMenuViewModel> Play {
        get {
            return _Play;
        }
        set {
            _Play = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // Rating and Play each send this menu to the controller handler of the same name. No base
        // wiring is called, and a controller of another type makes the cast null, so the first
        // handler read throws.
        MainMenuControllerBase castedController = controller as MainMenuControllerBase;
        Rating = new CommandWithSender<MainMenuViewModel>(this, castedController.Rating);
        Play = new CommandWithSender<MainMenuViewModel>(this, castedController.Play);
    }
}
