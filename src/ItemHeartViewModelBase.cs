/*
 * Adds a heart count and a price to the shop item view model; Bind creates them in that order once
 * the base binding has run.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemHeartViewModelBase : ItemShopViewModel {
    public P<int> _NumHeartProperty;
    public P<int> _PriceProperty;

    public ItemHeartViewModelBase(ItemHeartControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemHeartViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._NumHeartProperty = new P<int>(this, "NumHeart");
        this._PriceProperty = new P<int>(this, "Price");
    }
}
