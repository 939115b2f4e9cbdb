/*
 * A popup view model with an id, a title and an owner flag, plus a select command sending a
 * PopupPetInfoViewModel; Bind creates the three fields in that order after the base binding.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupPetInfoViewModelBase : PopupViewModel {
    public P<int> _IdProperty;
    public P<string> _TitleProperty;
    public P<bool> _OwnerProperty;
    protected CommandWithSender<PopupPetInfoViewModel> _Select;

    public PopupPetInfoViewModelBase(PopupPetInfoControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupPetInfoViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._IdProperty = new P<int>(this, "Id");
        this._TitleProperty = new P<string>(this, "Title");
        this._OwnerProperty = new P<bool>(this, "Owner");
    }
}
