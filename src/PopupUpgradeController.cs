/*
 * Upgrading in the upgrade popup only shows an alert saying the function is not supported.
 */
using strange.extensions.command.impl;

public class PopupUpgradeController : PopupUpgradeControllerBase
{
    public override void InitializePopupUpgrade(PopupUpgradeViewModel popupUpgrade)
	{
	}

	public override void Upgrade(PopupUpgradeViewModel popupUpgrade)
	{
		base.Upgrade(popupUpgrade);
		PopupAlertView.Alert("Not support function yet!");

	}
}
