/// <summary>
/// Exposes a user's hearts, coins and diamonds counters, a hero id, an avatar and an avatar pet as
/// properties, plus seven purchase and loading commands that forward to a UserInfoControllerBase.
/// The backing wrapper fields come from the base class, and each public property reads and writes
/// that wrapper's Value. The setters for child view models also point the child's ParentUserInfo
/// back at this instance. WireCommands binds the commands to the controller, and Write and Read
/// persist state through an ISerializerStream in matching key order. FillProperties and
/// FillCommands publish the members to the base class's property and command lists.
/// </summary>
public class UserInfoViewModel : UserInfoViewModelBase {
    /// <summary>
    /// Back-reference to the owning main menu; it is not written or read here and not listed in
    /// FillProperties, so Read leaves it as it was.
    /// </summary>
    private MainMenuViewModel _ParentMainMenu;
    public UserInfoViewModel(UserInfoControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public UserInfoViewModel() {
    }
    /// <summary>
    /// Returns the wrapper object itself rather than its Value; Hearts below reads and writes that
    /// wrapper's Value.
    /// </summary>
    public virtual P<LabelNumberViewModel> HeartsProperty {
        get {
            return _HeartsProperty;
        }
    }
    public virtual LabelNumberViewModel Hearts {
        get {
            return _HeartsProperty.Value;
        }
        // Stores the new child first, then sets its ParentUserInfo to this so the child can reach
        // its owner; assigning null stores null and leaves the previous child's ParentUserInfo
        // untouched.
        set {
            _HeartsProperty.Value = value;
            if (value != null) {
                value.ParentUserInfo = this;
            }
        }
    }
    public virtual P<LabelNumberViewModel> CoinsProperty {
        get {
            return _CoinsProperty;
        }
    }
    public virtual LabelNumberViewModel Coins {
        get {
            return _CoinsProperty.Value;
        }
        set {
            _CoinsProperty.Value = value;
            if (value != null) {
                value.ParentUserInfo = this;
            }
        }
    }
    public virtual P<LabelNumberViewModel> DiamondsProperty {
        get {
            return _DiamondsProperty;
        }
    }
    public virtual LabelNumberViewModel Diamonds {
        get {
            return _DiamondsProperty.Value;
        }
        set {
            _DiamondsProperty.Value = value;
            if (value != null) {
                value.ParentUserInfo = this;
            }
        }
    }
    public virtual P<int> HeroIdProperty {
        get {
            return _HeroIdProperty;
        }
    }
    /// <summary>
    /// Plain int with no parent link, unlike the view-model-valued properties around it.
    /// </summary>
    public virtual int HeroId {
        get {
            return _HeroIdProperty.Value;
        }
        set {
            _HeroIdProperty.Value = value;
        }
    }
    public virtual P<AvatarViewModel> AvatarProperty {
        get {
            return _AvatarProperty;
        }
    }
    public virtual AvatarViewModel Avatar {
        get {
            return _AvatarProperty.Value;
        }
        // Avatar and AvatarPet follow the same back-link rule, so any child assigned here,
        // including one produced by Read, reports this view model as its ParentUserInfo.
        set {
            _AvatarProperty.Value = value;
            if (value != null) {
                value.ParentUserInfo = this;
            }
        }
    }
    public virtual P<AvatarPetViewModel> AvatarPetProperty {
        get {
            return _AvatarPetProperty;
        }
    }
    public virtual AvatarPetViewModel AvatarPet {
        get {
            return _AvatarPetProperty.Value;
        }
        set {
            _AvatarPetProperty.Value = value;
            if (value != null) {
                value.ParentUserInfo = this;
            }
        }
    }
    /// <summary>
    /// The seven command properties use plain backing fields with no wrapper, and WireCommands
    /// fills them in.
    /// </summary>
    public virtual CommandWithSender<UserInfoViewModel> BuyHearts {
        get {
            return _BuyHearts;
        }
        set {
            _BuyHearts = value;
        }
    }
    public virtual CommandWithSender<UserInfoViewModel> BuyCoins {
        get {
            return _BuyCoins;
        }
        set {
            _BuyCoins = value;
        }
    }
    public virtual CommandWithSender<UserInfoViewModel> BuyDiamonds {
        get {
            return _BuyDiamonds;
        }
        set {
            _BuyDiamonds = value;
        }
    }
    public virtual CommandWithSender<UserInfoViewModel> LoadInfo {
        get {
            return _LoadInfo;
        }
        set {
            _LoadInfo = value;
        }
    }
    public virtual CommandWithSender<UserInfoViewModel> BuyCharacters {
        get {
            return _BuyCharacters;
        }
        set {
            _BuyCharacters = value;
        }
    }
    public virtual CommandWithSender<UserInfoViewModel> BuyVehicles {
        get {
            return _BuyVehicles;
        }
        set {
            _BuyVehicles = value;
        }
    }
    public virtual CommandWithSender<UserInfoViewModel> BuyPets {
        get {
            return _BuyPets;
        }
        set {
            _BuyPets = value;
        }
    }
    /// <summary>
    /// Settable from outside with no side effects; nothing in this class assigns it.
    /// </summary>
    public virtual MainMenuViewModel ParentMainMenu {
        get {
            return _ParentMainMenu;
        }
        set {
            _ParentMainMenu = value;
        }
    }
    /// <summary>
    /// Expects a UserInfoControllerBase, because the as-cast gives null for any other controller
    /// type and reading castedController.BuyHearts would then throw before any command is set. Each
    /// CommandWithSender pairs this view model as sender with the matching controller method, so
    /// invoking BuyHearts runs castedController.BuyHearts with this as sender.
    /// </summary>
    protected override void WireCommands(Controller controller) {
        UserInfoControllerBase castedController = controller as UserInfoControllerBase;
        BuyHearts = new CommandWithSender<UserInfoViewModel>(this, castedController.BuyHearts);
        BuyCoins = new CommandWithSender<UserInfoViewModel>(this, castedController.BuyCoins);
        BuyDiamonds = new CommandWithSender<UserInfoViewModel>(this, castedController.BuyDiamonds);
        LoadInfo = new CommandWithSender<UserInfoViewModel>(this, castedController.LoadInfo);
        BuyCharacters = new CommandWithSender<UserInfoViewModel>(this, castedController.BuyCharacters);
        BuyVehicles = new CommandWithSender<UserInfoViewModel>(this, castedController.BuyVehicles);
        BuyPets = new CommandWithSender<UserInfoViewModel>(this, castedController.BuyPets);
    }
    /// <summary>
    /// Calls base first, then writes fields in the same order Read reads them. HeroId is always
    /// written, but the five child view models are written only when DeepSerialize is set, so a
    /// shallow stream carries only HeroId beyond what the base writes.
    /// </summary>
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        if (stream.DeepSerialize) {
            stream.SerializeObject("Hearts", Hearts);
        }
        if (stream.DeepSerialize) {
            stream.SerializeObject("Coins", Coins);
        }
        if (stream.DeepSerialize) {
            stream.SerializeObject("Diamonds", Diamonds);
        }
        stream.SerializeInt("HeroId", HeroId);
        if (stream.DeepSerialize) {
            stream.SerializeObject("Avatar", Avatar);
        }
        if (stream.DeepSerialize) {
            stream.SerializeObject("AvatarPet", AvatarPet);
        }
    }
    /// <summary>
    /// Mirrors Write key for key. Assigning through the public setters rather than the fields means
    /// each deserialized child gets ParentUserInfo set to this. On a shallow stream the existing
    /// children are kept and only HeroId is replaced.
    /// </summary>
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
        if (stream.DeepSerialize) {
            Hearts = stream.DeserializeObject<LabelNumberViewModel>("Hearts");
        }
        if (stream.DeepSerialize) {
            Coins = stream.DeserializeObject<LabelNumberViewModel>("Coins");
        }
        if (stream.DeepSerialize) {
            Diamonds = stream.DeserializeObject<LabelNumberViewModel>("Diamonds");
        }
        HeroId = stream.DeserializeInt("HeroId");
        if (stream.DeepSerialize) {
            Avatar = stream.DeserializeObject<AvatarViewModel>("Avatar");
        }
        if (stream.DeepSerialize) {
            AvatarPet = stream.DeserializeObject<AvatarPetViewModel>("AvatarPet");
        }
    }
    /// <summary>
    /// Adds nothing to the base unbinding, and clears neither ParentMainMenu nor the children's
    /// ParentUserInfo links.
    /// </summary>
    public override void Unbind() {
        base.Unbind();
    }
    /// <summary>
    /// Registers the six wrapper fields in declaration order. The first flag is true for the five
    /// view-model-valued properties and false for the int HeroId, and the other three flags are
    /// false throughout.
    /// </summary>
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        list.Add(new ViewModelPropertyInfo(_HeartsProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_CoinsProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_DiamondsProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_HeroIdProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_AvatarProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_AvatarPetProperty, true, false, false, false));
    }
    /// <summary>
    /// Adds the seven commands under names that match their property names, each with ParameterType
    /// typeof(void).
    /// </summary>
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
        list.Add(new ViewModelCommandInfo("BuyHearts", BuyHearts){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("BuyCoins", BuyCoins){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("BuyDiamonds", BuyDiamonds){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("LoadInfo", LoadInfo){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("BuyCharacters", BuyCharacters){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("BuyVehicles", BuyVehicles){ParameterType=typeof(void)});
        list.Add(new ViewModelCommandInfo("BuyPets", BuyPets){ParameterType=typeof(void)});
    }
}
