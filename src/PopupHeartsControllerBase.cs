/*
 * Base class for the hearts popup controller, derived from PopupController. It creates
 * PopupHeartsViewModel instances and runs InitializePopupHearts after the inherited popup
 * initialization.
 */
using UnityEngine;

public abstract class PopupHeartsControllerBase : PopupController
{
    public abstract void InitializePopupHearts(PopupHeartsViewModel popupHearts);

    public override ViewModel CreateEmpty()
    {
        return new PopupHeartsViewModel(this, true);
    }

    public virtual PopupHeartsViewModel CreatePopupHearts()
    {
        return (PopupHeartsViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // Calling base first keeps the shared popup setup ahead of the hearts-specific step.
        base.Initialize(viewModel);
        InitializePopupHearts((PopupHeartsViewModel)viewModel);
    }
}
