/*
 * A popup view model that adds only a yes command, sent with a PopupExitViewModel; Bind does
 * nothing beyond the base popup binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupExitViewModelBase : PopupViewModel {
    protected CommandWithSender<PopupExitViewModel> _Yes;

    public PopupExitViewModelBase(PopupExitControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupExitViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
