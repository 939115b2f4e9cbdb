/*
 * A popup view model that adds nothing: both constructors pass through to the base, and Bind only
 * calls the base binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupDiamondsViewModelBase : PopupViewModel {
    public PopupDiamondsViewModelBase(PopupDiamondsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupDiamondsViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
