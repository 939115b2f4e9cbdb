/// <summary>
/// A number drawn with sprite digits: its text, font, size, pivot and alpha.
/// </summary>
public class LabelNumberViewModel : LabelNumberViewModelBase {
    /// <summary>
    /// Two independent back-links, one per possible owner. Both are plain fields set from outside,
    /// so either or both may be null.
    /// </summary>
    private PopupEndGameViewModel _ParentPopupEndGame;
    private UserInfoViewModel _ParentUserInfo;
    public LabelNumberViewModel(LabelNumberControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public LabelNumberViewModel() {
    }
    /// <summary>
    /// Number is a string, so the caller formats the value before setting it. Like the other
    /// properties, it goes through the Value of a base-class property object.
    /// </summary>
    public virtual string Number {
        get {
            return _NumberProperty.Value;
        }
        set {
            _NumberProperty.Value = value;
        }
    }
    public virtual string FontName {
        get {
            return _FontNameProperty.Value;
        }
        set {
            _FontNameProperty.Value = value;
        }
    }
    public virtual float FontSize {
        get {
            return _FontSizeProperty.Value;
        }
        set {
            _FontSizeProperty.Value = value;
        }
    }
    /// <summary>
    /// Takes one of the three Pivot values: Left, Center or Right.
    /// </summary>
    public virtual Pivot HorizontalPivot {
        get {
            return _HorizontalPivotProperty.Value;
        }
        set {
            _HorizontalPivotProperty.Value = value;
        }
    }
    /// <summary>
    /// Alpha and FontSize are floats passed through unchanged, and no range is checked here.
    /// </summary>
    public virtual float Alpha {
        get {
            return _AlphaProperty.Value;
        }
        set {
            _AlphaProperty.Value = value;
        }
    }
    public virtual PopupEndGameViewModel ParentPopupEndGame {
        get {
            return _ParentPopupEndGame;
        }
        set {
            _ParentPopupEndGame = value;
        }
    }
    public virtual UserInfoViewModel ParentUserInfo {
        get {
            return _ParentUserInfo;
        }
        set {
            _ParentUserInfo = value;
        }
    }
}
