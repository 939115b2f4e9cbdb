/*
 * Drawing in the redeem popup only shows an alert saying the function is not supported.
 */
using strange.extensions.command.impl;

public class PopupRedeemController : PopupRedeemControllerBase
{
    public override void InitializePopupRedeem(PopupRedeemViewModel popupRedeem)
	{
	}
	
	public override void Draw(PopupRedeemViewModel popupRedeem)
	{
		base.Draw(popupRedeem);
		PopupAlertView.Alert("Not support function yet!");
	}
}
