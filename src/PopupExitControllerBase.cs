/*
 * Base class for the exit popup controller, derived from PopupController. It creates
 * PopupExitViewModel instances, runs the inherited initialization before InitializePopupExit, and
 * offers an empty Yes hook.
 */
using UnityEngine;

public abstract class PopupExitControllerBase : PopupController
{
    public abstract void InitializePopupExit(PopupExitViewModel popupExit);

    public override ViewModel CreateEmpty()
    {
        return new PopupExitViewModel(this, true);
    }

    public virtual PopupExitViewModel CreatePopupExit()
    {
        return (PopupExitViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        base.Initialize(viewModel);
        InitializePopupExit((PopupExitViewModel)viewModel);
    }

    /// <summary>
    /// Yes does nothing until a subclass overrides it.
    /// </summary>
    public virtual void Yes(PopupExitViewModel popupExit) { }
}
