/// <summary>
/// Shop entry that redeems a pet; it adds nothing to ItemShopViewModel.
/// </summary>
public class ItemReedemViewModel : ItemReedemViewModelBase {
    public ItemReedemViewModel(ItemReedemControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemReedemViewModel() {
    }
}
