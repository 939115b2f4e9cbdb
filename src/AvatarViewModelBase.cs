/*
 * Holds the avatar's character id in a field that Bind creates under the name "ChacacterId",
 * alongside a load command typed to send an AvatarViewModel.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class AvatarViewModelBase : ViewModel {
    public P<int> _ChacacterIdProperty;
    protected CommandWithSender<AvatarViewModel> _Load;

    public AvatarViewModelBase(AvatarControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public AvatarViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._ChacacterIdProperty = new P<int>(this, "ChacacterId");
    }
}
