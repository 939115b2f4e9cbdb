/*
 * Base class for a popup controller with Ok and Cancel commands, derived from PopupController. It
 * creates PopupAskingViewModel instances and calls the inherited initialization before
 * InitializePopupAsking.
 */
using UnityEngine;

public abstract class PopupAskingControllerBase : PopupController
{
    public abstract void InitializePopupAsking(PopupAskingViewModel popupAsking);

    public override ViewModel CreateEmpty()
    {
        return new PopupAskingViewModel(this, true);
    }

    public virtual PopupAskingViewModel CreatePopupAsking()
    {
        return (PopupAskingViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        base.Initialize(viewModel);
        InitializePopupAsking((PopupAskingViewModel)viewModel);
    }

    /// <summary>
    /// Cancel and Ok both do nothing by default, so a subclass decides what each answer triggers.
    /// </summary>
    public virtual void Cancel(PopupAskingViewModel popupAsking) { }

    public virtual void Ok(PopupAskingViewModel popupAsking) { }
}
