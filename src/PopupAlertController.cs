/*
 * Opening an alert popup sets its Active flag after the base Open runs.
 */
using strange.extensions.command.impl;

public class PopupAlertController : PopupAlertControllerBase
{
    public override void InitializePopupAlert(PopupAlertViewModel popupAlert)
    {
    }
    
    public override void Open(PopupAlertViewModel popupAlert)
    {
        base.Open(popupAlert);
        popupAlert.Active = true;
    }
}
