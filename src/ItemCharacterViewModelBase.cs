/*
 * Extends the shop item view model with a character's price, price type, name, owner flag, max
 * level and selected flag, plus upgrade and select commands that send an ItemCharacterViewModel.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemCharacterViewModelBase : ItemShopViewModel {
    public P<int> _PriceProperty;
    public P<PriceType> _PriceTypeProperty;
    public P<string> _NameProperty;
    public P<bool> _OwnerProperty;
    public P<int> _MaxLevelProperty;
    public P<bool> _SelectedProperty;
    protected CommandWithSender<ItemCharacterViewModel> _Upgrade;
    protected CommandWithSender<ItemCharacterViewModel> _Select;

    public ItemCharacterViewModelBase(ItemCharacterControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemCharacterViewModelBase() : base() {
    }


    public override void Bind() {
        // The base Bind runs first, so whatever the parent class creates in Bind exists before
        // these six fields are added.
        base.Bind();
        this._PriceProperty = new P<int>(this, "Price");
        this._PriceTypeProperty = new P<PriceType>(this, "PriceType");
        this._NameProperty = new P<string>(this, "Name");
        this._OwnerProperty = new P<bool>(this, "Owner");
        this._MaxLevelProperty = new P<int>(this, "MaxLevel");
        this._SelectedProperty = new P<bool>(this, "Selected");
    }
}
