/// <summary>
/// Character shop popup: its items get a back-link to it when added.
/// </summary>
public class PopupCharactersViewModel : PopupCharactersViewModelBase {
    public PopupCharactersViewModel(PopupCharactersControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public PopupCharactersViewModel() {
    }
    public virtual ModelCollection<ItemCharacterViewModel> Items {
        get {
            return _ItemsProperty;
        }
    }
    public virtual CommandWithSender<PopupCharactersViewModel> Load {
        get {
            return _Load;
        }
        set {
            _Load = value;
        }
    }
    /// <summary>
    /// The controller must be a PopupCharactersControllerBase. For any other type the as-cast gives
    /// null, and binding castedController.Load then throws a NullReferenceException. Base commands
    /// are wired first.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        PopupCharactersControllerBase castedController = controller as PopupCharactersControllerBase;
        Load = new CommandWithSender<PopupCharactersViewModel>(this, castedController.Load);
    }
    /// <summary>
    /// Only added items are linked. NewItems is null for Remove and Reset, so those return early,
    /// while Add and Replace set each new item's ParentPopupCharacters to this popup. Removed items
    /// keep their old link.
    /// </summary>
    protected override void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        if (args.NewItems == null) {
            return;
        }
        foreach (ItemCharacterViewModel item in args.NewItems) {
            item.ParentPopupCharacters = this;
        }
    }
}
