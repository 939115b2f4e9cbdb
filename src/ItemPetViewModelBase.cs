/*
 * Adds a selected flag and a toggle-select command, sent with an ItemPetViewModel, to the shop
 * item view model; Bind creates the flag under "Selected".
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemPetViewModelBase : ItemShopViewModel {
    public P<bool> _SelectedProperty;
    protected CommandWithSender<ItemPetViewModel> _ToggleSelect;

    public ItemPetViewModelBase(ItemPetControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemPetViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._SelectedProperty = new P<bool>(this, "Selected");
    }
}
