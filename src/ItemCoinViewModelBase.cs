/*
 * Adds a coin count and a price to the shop item view model; Bind creates both, each under its own
 * name, after the base binding has run.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemCoinViewModelBase : ItemShopViewModel {
    public P<int> _NumCoinProperty;
    public P<int> _PriceProperty;

    public ItemCoinViewModelBase(ItemCoinControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemCoinViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._NumCoinProperty = new P<int>(this, "NumCoin");
        this._PriceProperty = new P<int>(this, "Price");
    }
}
