/*
 * Coins popup controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class PopupCoinsController : PopupCoinsControllerBase
{
    public override void InitializePopupCoins(PopupCoinsViewModel popupCoins)
	{
	}
}
