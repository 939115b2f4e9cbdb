/*
 * A popup view model with a title, a text and an init flag, plus cancel and ok commands that send
 * a PopupAskingViewModel.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupAskingViewModelBase : PopupViewModel {
    public P<string> _TitleProperty;
    public P<string> _TextProperty;
    public P<bool> _InitProperty;
    protected CommandWithSender<PopupAskingViewModel> _Cancel;
    protected CommandWithSender<PopupAskingViewModel> _Ok;

    public PopupAskingViewModelBase(PopupAskingControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupAskingViewModelBase() : base() {
    }


    public override void Bind() {
        // The base binding runs before the three fields are created, in title, text, init order.
        base.Bind();
        this._TitleProperty = new P<string>(this, "Title");
        this._TextProperty = new P<string>(this, "Text");
        this._InitProperty = new P<bool>(this, "Init");
    }
}
