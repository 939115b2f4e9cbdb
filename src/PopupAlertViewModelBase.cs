/*
 * A popup view model that carries a text field and an open command sending a PopupAlertViewModel;
 * Bind creates the text field after the base binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupAlertViewModelBase : PopupViewModel {
    public P<string> _TextProperty;
    protected CommandWithSender<PopupAlertViewModel> _Open;

    public PopupAlertViewModelBase(PopupAlertControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupAlertViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._TextProperty = new P<string>(this, "Text");
    }
}
