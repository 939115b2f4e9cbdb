/*
 * Base class for the button bar controller. Subclasses must supply InitializeButtonBar, and
 * Initialize casts the incoming model and forwards it there. CreateEmpty builds a
 * ButtonBarViewModel bound to this controller, and CreateButtonBar returns the result of Create()
 * cast to that type.
 */
using UnityEngine;

public abstract class ButtonBarControllerBase : Controller
{
    public abstract void InitializeButtonBar(ButtonBarViewModel buttonBar);

    // Inject ViewModels
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { set; get; }
    [Inject("NormalRun")]
    public NormalRunViewModel NormalRun { set; get; }

    public override ViewModel CreateEmpty()
    {
        return new ButtonBarViewModel(this, true);
    }

    public virtual ButtonBarViewModel CreateButtonBar()
    {
        return (ButtonBarViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeButtonBar((ButtonBarViewModel)viewModel);
    }

    /// <summary>
    /// Click, Down and Up do nothing here, so a subclass overrides only the input events it reacts
    /// to.
    /// </summary>
    public virtual void Click(ButtonBarViewModel buttonBar) { }

    public virtual void Down(ButtonBarViewModel buttonBar) { }

    public virtual void Up(ButtonBarViewModel buttonBar) { }
}
