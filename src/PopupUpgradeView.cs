/*
 * Opens the upgrade popup for a character. Every activation change stores this view as Instance.
 * Open then sets the avatar's character id and makes Upgrade the parent manager's active popup.
 * Before any activation, Open does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupUpgradeView : PopupUpgradeViewViewBase
{
    public static PopupUpgradeView Instance;

	#region implemented abstract members of PopupUpgradeViewViewBase

	public override void ActiveChanged (bool value)
	{
		base.ActiveChanged (value);
        Instance = this;
	}

    #endregion
    public static void Open(int characterId)
    {
        if(Instance == null)
        {
            return;
        }
        Instance.PopupUpgrade.Avatar.ChacacterId = characterId;
        Instance.Popup.ParentPopupManager.PopupActive = PopupType.Upgrade;
    }
}
