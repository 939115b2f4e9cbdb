/*
 * Controls the play-on popup shown during a run. Open and Close only set Active. Restart records
 * the run's distance and bonus in GameResult and opens the end-game popup. Revive spends 20
 * diamonds to set the character flying and revive the run.
 */
using strange.extensions.command.impl;

public class PopupPlayOnController : PopupPlayOnControllerBase
{
    public override void InitializePopupPlayOn(PopupPlayOnViewModel popupPlayOn)
    {
    }

    public override void Close(PopupViewModel popup)
    {
        popup.Active = false;
    }

    public override void Open(PopupPlayOnViewModel popupPlayOn)
    {
        base.Open(popupPlayOn);
        popupPlayOn.Active = true;
    }

    public override void Restart(PopupPlayOnViewModel popupPlayOn)
    {
        base.Restart(popupPlayOn);
        // The result is copied before the end-game popup opens, so that popup can read the final
        // numbers.
        GameResult.Distance = NormalRunView.Instance.NormalRun.Distance;
        GameResult.Bonus = NormalRunView.Instance.NormalRun.Bonus;
        PopupManagerView.OpenPopup(PopupType.EndGame);
    }

    public override void Revive(PopupPlayOnViewModel popupPlayOn)
    {
        base.Revive(popupPlayOn);
        // With fewer than 20 diamonds, Revive does nothing: no charge, no message and no revive.
        if (StUserInfoTable.Data.Diamonds < 20) 
            return;
        StUserInfoTable.Data.Diamonds -= 20;
        StUserInfoTable.Commit();
        // The flying flag is set before the run's revive is executed.
        CharacterAvatarView.Instance.Character.Flying = true;
        NormalRunView.Instance.ExecuteRevive();
	}
}
