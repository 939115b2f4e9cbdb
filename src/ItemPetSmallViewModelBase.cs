/*
 * Adds an owner flag and a select command, sent with an ItemPetSmallViewModel, to the shop item
 * view model; Bind creates the flag under "Owner".
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemPetSmallViewModelBase : ItemShopViewModel {
    public P<bool> _OwnerProperty;
    protected CommandWithSender<ItemPetSmallViewModel> _Select;

    public ItemPetSmallViewModelBase(ItemPetSmallControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemPetSmallViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._OwnerProperty = new P<bool>(this, "Owner");
    }
}
