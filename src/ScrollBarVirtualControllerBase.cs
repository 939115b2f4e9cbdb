/*
 * Base class for the virtual scroll bar controller, with injected MainMenu and NormalRun view
 * models and no injected controllers. CreateEmpty builds a ScrollBarVirtualViewModel,
 * CreateScrollBarVirtual casts the result of Create() to that type, and Initialize hands the cast
 * model to InitializeScrollBarVirtual.
 */
using UnityEngine;

public abstract class ScrollBarVirtualControllerBase : Controller
{
    public abstract void InitializeScrollBarVirtual(ScrollBarVirtualViewModel scrollBarVirtual);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }

    public override ViewModel CreateEmpty()
    {
        return new ScrollBarVirtualViewModel(this, true);
    }

    public virtual ScrollBarVirtualViewModel CreateScrollBarVirtual()
    {
        return (ScrollBarVirtualViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // This class declares no commands, so all behavior beyond initialization lives in
        // subclasses.
        InitializeScrollBarVirtual((ScrollBarVirtualViewModel)viewModel);
    }
}
