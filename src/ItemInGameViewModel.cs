/// <summary>
/// An in-game item slot of a run: item id, whether it is in use and whether it is active.
/// </summary>
public class ItemInGameViewModel : ItemInGameViewModelBase {
    private NormalRunViewModel _ParentNormalRun;
    public ItemInGameViewModel(ItemInGameControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ItemInGameViewModel() {
    }
    public virtual int Id {
        get {
            return _IdProperty.Value;
        }
        set {
            _IdProperty.Value = value;
        }
    }
    public virtual bool IsUsing {
        get {
            return _IsUsingProperty.Value;
        }
        set {
            _IsUsingProperty.Value = value;
        }
    }
    public virtual bool Active {
        get {
            return _ActiveProperty.Value;
        }
        set {
            _ActiveProperty.Value = value;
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
}
