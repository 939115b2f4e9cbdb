/*
 * A popup view model with no members of its own; the constructors and Bind simply hand off to the
 * base class.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupHeartsViewModelBase : PopupViewModel {
    public PopupHeartsViewModelBase(PopupHeartsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupHeartsViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
