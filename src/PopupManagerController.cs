/*
 * Popup manager controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class PopupManagerController : PopupManagerControllerBase
{
    public override void InitializePopupManager(PopupManagerViewModel popupManager)
    {
    }
}
