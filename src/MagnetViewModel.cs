/// <summary>
/// The character's magnet power-up: whether it is pulling items in.
/// </summary>
public class MagnetViewModel : MagnetViewModelBase {
    /// <summary>
    /// Set by CharacterViewModel's Magnet setter when this magnet is assigned, and not cleared when
    /// the magnet is replaced there.
    /// </summary>
    private CharacterViewModel _ParentCharacter;
    public MagnetViewModel(MagnetControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public MagnetViewModel() {
    }
    /// <summary>
    /// Reads and writes the Value of the base class's _IsMagnetProperty.
    /// </summary>
    public virtual bool IsMagnet {
        get {
            return _IsMagnetProperty.Value;
        }
        set {
            _IsMagnetProperty.Value = value;
        }
    }
    public virtual CharacterViewModel ParentCharacter {
        get {
            return _ParentCharacter;
        }
        set {
            _ParentCharacter = value;
        }
    }
}
