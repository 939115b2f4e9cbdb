/// <summary>
/// Vehicle shop popup; adds nothing to PopupViewModel.
/// </summary>
public class PopupVehiclesViewModel : PopupVehiclesViewModelBase {
    public PopupVehiclesViewModel(PopupVehiclesControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupVehiclesViewModel() {
    }
}
