/// <summary>
/// Heart shop popup; adds nothing to PopupViewModel.
/// </summary>
public class PopupHeartsViewModel : PopupHeartsViewModelBase {
    public PopupHeartsViewModel(PopupHeartsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupHeartsViewModel() {
    }
}
