/*
 * Base class for the coins popup controller, derived from PopupController. It creates
 * PopupCoinsViewModel instances and runs InitializePopupCoins after the inherited popup
 * initialization.
 */
using UnityEngine;

public abstract class PopupCoinsControllerBase : PopupController
{
    public abstract void InitializePopupCoins(PopupCoinsViewModel popupCoins);

    public override ViewModel CreateEmpty()
    {
        return new PopupCoinsViewModel(this, true);
    }

    public virtual PopupCoinsViewModel CreatePopupCoins()
    {
        return (PopupCoinsViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // Calling base first keeps the shared popup setup ahead of the coins-specific step.
        base.Initialize(viewModel);
        InitializePopupCoins((PopupCoinsViewModel)viewModel);
    }
}
