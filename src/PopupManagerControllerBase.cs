/*
 * Base class for the controller that manages popups, with injected MainMenu and NormalRun view
 * models and a PopupController. It builds PopupManagerViewModel instances in CreateEmpty, forwards
 * Initialize to the abstract InitializePopupManager, and declares CloseTop and ToggleAvailable as
 * hooks.
 */
using UnityEngine;

public abstract class PopupManagerControllerBase : Controller
{
    public abstract void InitializePopupManager(PopupManagerViewModel popupManager);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public PopupController PopupController { set; get; }

    public override ViewModel CreateEmpty()
    {
        return new PopupManagerViewModel(this, true);
    }

    public virtual PopupManagerViewModel CreatePopupManager()
    {
        // The cast throws InvalidCastException if Create() returns anything other than a
        // PopupManagerViewModel.
        return (PopupManagerViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializePopupManager((PopupManagerViewModel)viewModel);
    }

	/// <summary>
	/// CloseTop and ToggleAvailable are no-ops here, and a subclass supplies their behavior.
	/// </summary>
	public virtual void CloseTop(PopupManagerViewModel popupManager) {}

	public virtual void ToggleAvailable(PopupManagerViewModel popupManager) {}
}
