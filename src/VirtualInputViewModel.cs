/// <summary>
/// Holds a virtual input's state enum and a release-time integer, and exposes Up and Down commands
/// that forward to a VirtualInputControllerBase with this view model as sender. The wrapper fields
/// come from the base, and State and TimeRelease read and write their Value. Write and Read persist
/// both values as ints under matching keys. FillProperties and FillCommands list the members for
/// the base class.
/// </summary>
public class VirtualInputViewModel : VirtualInputViewModelBase {
    /// <summary>
    /// Owning character; not serialized here and not listed among the properties.
    /// </summary>
    private CharacterViewModel _ParentCharacter;
    public VirtualInputViewModel(VirtualInputControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public VirtualInputViewModel() {
    }
    public virtual P<VirtualInputState> StateProperty {
        get {
            return _StateProperty;
        }
    }
    public virtual VirtualInputState State {
        get {
            return _StateProperty.Value;
        }
        set {
            _StateProperty.Value = value;
        }
    }
    public virtual P<int> TimeReleaseProperty {
        get {
            return _TimeReleaseProperty;
        }
    }
    public virtual int TimeRelease {
        get {
            return _TimeReleaseProperty.Value;
        }
        set {
            _TimeReleaseProperty.Value = value;
        }
    }
    public virtual CommandWithSender<VirtualInputViewModel> Up {
        get {
            return _Up;
        }
        set {
            _Up = value;
        }
    }
    public virtual CommandWithSender<VirtualInputViewModel> Down {
        get {
            return _Down;
        }
        set {
            _Down = value;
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
    /// <summary>
    /// A controller that is not a VirtualInputControllerBase leaves castedController null, and the
    /// first method-group read then throws before Up is set.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        VirtualInputControllerBase castedController = controller as VirtualInputControllerBase;
        Up = new CommandWithSender<VirtualInputViewModel>(this, castedController.Up);
        Down = new CommandWithSender<VirtualInputViewModel>(this, castedController.Down);
    }
    /// <summary>
    /// The enum is stored as its underlying int. Both values are written unconditionally, with no
    /// DeepSerialize check.
    /// </summary>
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        stream.SerializeInt("State", (int)State);
        stream.SerializeInt("TimeRelease", TimeRelease);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
        // Casting the int back accepts any stored number, even one matching no named
        // VirtualInputState member; a stored 7, for example, yields (VirtualInputState)7
        // unchanged.
        State = ((VirtualInputState)stream.DeserializeInt("State"));
        TimeRelease = stream.DeserializeInt("TimeRelease");
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        // State is the only entry here with its third flag true; TimeRelease has all flags false.
        list.Add(new ViewModelPropertyInfo(_StateProperty, false, false, true, false));
        list.Add(new ViewModelPropertyInfo(_TimeReleaseProperty, false, false, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
        list.Add(new ViewModelCommandInfo("Up", Up){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("Down", Down){ParameterType=typeof(void)});
    }
}
