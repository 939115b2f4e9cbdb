/// <summary>
/// A map object placed by the tile map builder; it has no members of its own.
/// </summary>
public class RoleObjectViewModel : RoleObjectViewModelBase {
    public RoleObjectViewModel(RoleObjectControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public RoleObjectViewModel() {
    }
}
