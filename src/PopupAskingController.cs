/*
 * Asking popup controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class PopupAskingController : PopupAskingControllerBase
{
    public override void InitializePopupAsking(PopupAskingViewModel popupAsking)
	{
	}
}
