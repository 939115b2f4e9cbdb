/*
 * Hearts popup controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class PopupHeartsController : PopupHeartsControllerBase
{
    public override void InitializePopupHearts(PopupHeartsViewModel popupHearts)
	{
	}
}
