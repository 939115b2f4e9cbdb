/// <summary>
/// A virtual scroll bar: its direction and value range.
/// </summary>
public class ScrollBarVirtualViewModel : ScrollBarVirtualViewModelBase {
    public ScrollBarVirtualViewModel(ScrollBarVirtualControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ScrollBarVirtualViewModel() {
    }
    /// <summary>
    /// Reads and writes the holder's value with no check, so any ScrollType, even an undefined cast
    /// value, is stored.
    /// </summary>
    public virtual ScrollType Type {
        get {
            return _TypeProperty.Value;
        }
        set {
            _TypeProperty.Value = value;
        }
    }
    /// <summary>
    /// Min and Max are separate holders and neither setter compares them, so nothing here keeps Min
    /// at or below Max.
    /// </summary>
    public virtual float Min {
        get {
            return _MinProperty.Value;
        }
        set {
            _MinProperty.Value = value;
        }
    }
    public virtual float Max {
        get {
            return _MaxProperty.Value;
        }
        set {
            _MaxProperty.Value = value;
        }
    }
}
