/*
 * Base class for the main menu controller, with injected MainMenu and NormalRun view models and
 * the UserInfoController. CreateEmpty makes a MainMenuViewModel tied to this controller,
 * Initialize forwards to the abstract InitializeMainMenu, and Rating and Play are empty hooks for
 * a subclass.
 */
using UnityEngine;

public abstract class MainMenuControllerBase : Controller
{
    public abstract void InitializeMainMenu(MainMenuViewModel mainMenu);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public UserInfoController UserInfoController { set; get; }

    public override ViewModel CreateEmpty()
    {
        return new MainMenuViewModel(this, true);
    }

    public virtual MainMenuViewModel CreateMainMenu()
    {
        return (MainMenuViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeMainMenu((MainMenuViewModel)viewModel);
    }

    /// <summary>
    /// Rating and Play default to doing nothing, so a subclass that leaves one unoverridden leaves
    /// that command inert.
    /// </summary>
    public virtual void Rating(MainMenuViewModel mainMenu) { }

    public virtual void Play(MainMenuViewModel mainMenu) { }
}
