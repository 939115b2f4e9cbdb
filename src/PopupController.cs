/*
 * Closing any popup asks its parent popup manager to close the top popup, after the base Close.
 */
using strange.extensions.command.impl;

public class PopupController : PopupControllerBase
{
    public override void InitializePopup(PopupViewModel popup)
    {
    }
    
    public override void Close(PopupViewModel popup)
    {
        base.Close(popup);
        ExecuteCommand(popup.ParentPopupManager.CloseTop);
    }
}
