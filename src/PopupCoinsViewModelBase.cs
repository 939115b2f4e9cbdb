/*
 * A popup view model with no fields or commands of its own; its constructors and Bind only defer
 * to the base class.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupCoinsViewModelBase : PopupViewModel {
    public PopupCoinsViewModelBase(PopupCoinsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupCoinsViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
