/// <summary>
/// Diamond shop popup; adds nothing to PopupViewModel.
/// </summary>
public class PopupDiamondsViewModel : PopupDiamondsViewModelBase {
    public PopupDiamondsViewModel(PopupDiamondsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupDiamondsViewModel() {
    }
}
