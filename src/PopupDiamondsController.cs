/*
 * Diamonds popup controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class PopupDiamondsController : PopupDiamondsControllerBase
{
    public override void InitializePopupDiamonds(PopupDiamondsViewModel popupDiamonds)
	{
	}
}
