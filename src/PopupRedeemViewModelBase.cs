/*
 * A popup view model that adds only a draw command, sent with a PopupRedeemViewModel; Bind adds
 * nothing beyond the base popup binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupRedeemViewModelBase : PopupViewModel {
    protected CommandWithSender<PopupRedeemViewModel> _Draw;

    public PopupRedeemViewModelBase(PopupRedeemControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupRedeemViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
