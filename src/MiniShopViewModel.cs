/// <summary>
/// The mini shop of the main menu, adding the ReedemPet command.
/// </summary>
public class MiniShopViewModel : MiniShopViewModelBase {
    /// <summary>
    /// Passes the controller and the initialize flag straight to the base class.
    /// </summary>
    public MiniShopViewModel(MiniShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public MiniShopViewModel() {
    }
    public virtual CommandWithSender<MiniShopViewModel> ReedemPet {
        get {
            return _ReedemPet;
        }
        set {
            _ReedemPet = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // Base commands are wired first, then ReedemPet sends this shop to the controller's
        // ReedemPet. A controller of another type makes the cast null, and the read throws.
        base.WireCommands(controller);
        MiniShopControllerBase castedController = controller as MiniShopControllerBase;
        ReedemPet = new CommandWithSender<MiniShopViewModel>(this, castedController.ReedemPet);
    }
}
