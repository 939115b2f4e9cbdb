/*
 * Base class for the diamonds popup controller, derived from PopupController. It creates
 * PopupDiamondsViewModel instances and runs InitializePopupDiamonds after the inherited popup
 * initialization.
 */
using UnityEngine;

public abstract class PopupDiamondsControllerBase : PopupController
{
    public abstract void InitializePopupDiamonds(PopupDiamondsViewModel popupDiamonds);

    public override ViewModel CreateEmpty()
    {
        return new PopupDiamondsViewModel(this, true);
    }

    public virtual PopupDiamondsViewModel CreatePopupDiamonds()
    {
        return (PopupDiamondsViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The shared popup setup must precede the diamonds-specific step.
        base.Initialize(viewModel);
        InitializePopupDiamonds((PopupDiamondsViewModel)viewModel);
    }
}
