/*
 * Adds a single diamond count to the shop item view model; Bind runs the base binding and then
 * creates that field under the name "NumDiamond".
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemDiamondViewModelBase : ItemShopViewModel {
    public P<int> _NumDiamondProperty;

    public ItemDiamondViewModelBase(ItemDiamondControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemDiamondViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._NumDiamondProperty = new P<int>(this, "NumDiamond");
    }
}
