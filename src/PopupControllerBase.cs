/*
 * Common base class for popups, with injected MainMenu and NormalRun view models and the
 * PopupManagerController. It forwards Initialize to the abstract InitializePopup and offers an
 * empty Close hook, while the concrete popup bases override CreateEmpty with their own view model
 * types.
 */
using UnityEngine;

/// <summary>
/// Has no CreateEmpty override, unlike most other controllers.
/// </summary>
public abstract class PopupControllerBase : Controller
{
    public abstract void InitializePopup(PopupViewModel popup);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public PopupManagerController PopupManagerController { set; get; }

    public virtual PopupViewModel CreatePopup()
    {
        return (PopupViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The cast throws InvalidCastException when the model is not a PopupViewModel.
        InitializePopup((PopupViewModel)viewModel);
    }

	/// <summary>
	/// Close does nothing unless a subclass overrides it.
	/// </summary>
	public virtual void Close(PopupViewModel popup) {}
}
