/*
 * A popup view model that holds an avatar view model and an upgrade command sending a
 * PopupUpgradeViewModel; Bind creates the avatar field under the name "Avatar" after the base
 * binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupUpgradeViewModelBase : PopupViewModel {
    public P<AvatarViewModel> _AvatarProperty;
    protected CommandWithSender<PopupUpgradeViewModel> _Upgrade;

    public PopupUpgradeViewModelBase(PopupUpgradeControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupUpgradeViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._AvatarProperty = new P<AvatarViewModel>(this, "Avatar");
    }
}
