using UnityEngine;
using UnityEngine.UI;

public class PopupPlayOnView : PopupPlayOnViewViewBase
{

    public Image _ImageRevive;
	#region implemented abstract members of PopupPlayOnViewViewBase

	/// <summary>
	/// Game time is frozen while the revive popup is open and resumes at normal speed when it
	/// closes.
	/// </summary>
	public override void ActiveChanged (bool value)
	{
		base.ActiveChanged (value);
        Time.timeScale = value ? 0 : 1;
        if(value)
        {
            // The revive icon is greyed unless the player has the 20 diamonds a revive costs.
            _ImageRevive.color = StUserInfoTable.Data.Diamonds >= 20 ? Color.white : new Color(0.7f, 0.6f, 0.6f);
        }
	}

	#endregion
}
