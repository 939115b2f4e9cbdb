/// <summary>
/// Builds one part of a map: map id, part index, building flag, speed and the Build command.
/// </summary>
public class TileMapBuilderViewModel : TileMapBuilderViewModelBase {
    public TileMapBuilderViewModel(TileMapBuilderControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public TileMapBuilderViewModel() {
    }
    /// <summary>
    /// MapId, Index, IsBuilding and Speed each read and write their holder's Value directly. No
    /// setter validates its input, so negative ints are stored as given.
    /// </summary>
    public virtual int MapId {
        get {
            return _MapIdProperty.Value;
        }
        set {
            _MapIdProperty.Value = value;
        }
    }
    public virtual int Index {
        get {
            return _IndexProperty.Value;
        }
        set {
            _IndexProperty.Value = value;
        }
    }
    public virtual bool IsBuilding {
        get {
            return _IsBuildingProperty.Value;
        }
        set {
            _IsBuildingProperty.Value = value;
        }
    }
    public virtual int Speed {
        get {
            return _SpeedProperty.Value;
        }
        set {
            _SpeedProperty.Value = value;
        }
    }
    /// <summary>
    /// Build has a public setter, so the command bound in WireCommands can later be replaced by any
    /// caller.
    /// </summary>
    public virtual CommandWithSender<TileMapBuilderViewModel> Build {
        get {
            return _Build;
        }
        set {
            _Build = value;
        }
    }
    /// <summary>
    /// Binds only Build and does not call base.WireCommands. A controller that is not a
    /// TileMapBuilderControllerBase makes the cast null, and binding Build throws.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        TileMapBuilderControllerBase castedController = controller as TileMapBuilderControllerBase;
        Build = new CommandWithSender<TileMapBuilderViewModel>(this, castedController.Build);
    }
}
