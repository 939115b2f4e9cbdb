/*
 * Base class for the alert popup controller, built on PopupController. It creates
 * PopupAlertViewModel instances, runs the inherited popup initialization before
 * InitializePopupAlert, and offers an empty Open hook.
 */
using UnityEngine;

public abstract class PopupAlertControllerBase : PopupController
{
    public abstract void InitializePopupAlert(PopupAlertViewModel popupAlert);

    public override ViewModel CreateEmpty()
    {
        return new PopupAlertViewModel(this, true);
    }

    public virtual PopupAlertViewModel CreatePopupAlert()
    {
        return (PopupAlertViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // Calling base first means the shared popup setup has already run when
        // InitializePopupAlert gets the model.
        base.Initialize(viewModel);
        InitializePopupAlert((PopupAlertViewModel)viewModel);
    }

    public virtual void Open(PopupAlertViewModel popupAlert) { }
}
