/*
 * Gives popup view models an active flag, a popup type and a move type, plus a close command typed
 * to send a PopupViewModel.
 */
using UniRx;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupViewModelBase : ViewModel {
    public P<bool> _ActiveProperty;
    public P<PopupType> _TypeProperty;
    public P<MoveType> _MoveTypeProperty;
    protected CommandWithSender<PopupViewModel> _Close;

    public PopupViewModelBase(PopupControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupViewModelBase() : base() {
    }

    public override void Bind() {
        // The base binding runs first, then the three fields are created, each given this view
        // model and its name.
        base.Bind();
        this._ActiveProperty = new P<bool>(this, "Active");
        this._TypeProperty = new P<PopupType>(this, "Type");
        this._MoveTypeProperty = new P<MoveType>(this, "MoveType");
    }
}
