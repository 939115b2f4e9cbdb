/// <summary>
/// Coin shop popup; adds nothing to PopupViewModel.
/// </summary>
public class PopupCoinsViewModel : PopupCoinsViewModelBase {
    public PopupCoinsViewModel(PopupCoinsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupCoinsViewModel() {
    }
}
