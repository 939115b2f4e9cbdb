/*
 * Base class for the number label controller, with injected MainMenu and NormalRun view models and
 * the UserInfoController and PopupEndGameController. It builds LabelNumberViewModel instances in
 * CreateEmpty and forwards Initialize to the abstract InitializeLabelNumber, and it declares no
 * commands of its own.
 */
using UnityEngine;

public abstract class LabelNumberControllerBase : Controller
{
    public abstract void InitializeLabelNumber(LabelNumberViewModel labelNumber);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }
    // Inject Controller
    [Inject]
    public UserInfoController UserInfoController { set; get; }
    [Inject]
    public PopupEndGameController PopupEndGameController { set; get; }

    public override ViewModel CreateEmpty()
    {
        return new LabelNumberViewModel(this, true);
    }

    public virtual LabelNumberViewModel CreateLabelNumber()
    {
        // The cast throws InvalidCastException if Create() yields a model of another type.
        return (LabelNumberViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeLabelNumber((LabelNumberViewModel)viewModel);
    }
}
