/*
 * Base class for the user info controller, with injected MainMenu and NormalRun view models and
 * four controllers: main menu, number label, avatar and avatar pet. CreateEmpty makes a
 * UserInfoViewModel, and Initialize casts the model and forwards it to InitializeUserInfo. The
 * purchase commands and LoadInfo are empty hooks for a subclass to fill in.
 */
using UnityEngine;

public abstract class UserInfoControllerBase : Controller
{
    public abstract void InitializeUserInfo(UserInfoViewModel userInfo);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public MainMenuController MainMenuController { set; get; }
    [Inject]
    public LabelNumberController LabelNumberController { set; get; }
    [Inject]
    public AvatarController AvatarController { set; get; }
    [Inject]
    public AvatarPetController AvatarPetController { set; get; }

    public override ViewModel CreateEmpty()
    {
        return new UserInfoViewModel(this, true);
    }

    public virtual UserInfoViewModel CreateUserInfo()
    {
        // The cast throws InvalidCastException if Create() yields a model of another type.
        return (UserInfoViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // Nothing else runs here, because this class derives straight from Controller and calls no
        // base initialization.
        InitializeUserInfo((UserInfoViewModel)viewModel);
    }

	/// <summary>
	/// Each Buy method and LoadInfo does nothing by default, so a subclass overrides only the
	/// commands it handles and the rest stay inert.
	/// </summary>
	public virtual void BuyHearts(UserInfoViewModel userInfo) {}

	public virtual void BuyCoins(UserInfoViewModel userInfo) {}

	public virtual void BuyDiamonds(UserInfoViewModel userInfo) {}

	public virtual void LoadInfo(UserInfoViewModel userInfo) {}

	public virtual void BuyCharacters(UserInfoViewModel userInfo) {}

	public virtual void BuyVehicles(UserInfoViewModel userInfo) {}

	public virtual void BuyPets(UserInfoViewModel userInfo) {}
}
