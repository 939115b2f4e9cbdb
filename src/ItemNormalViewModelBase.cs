/*
 * Adds a price, a price type, a remaining count and a name to the shop item view model.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemNormalViewModelBase : ItemShopViewModel {
    public P<int> _PriceProperty;
    public P<PriceType> _PriceTypeProperty;
    public P<int> _NumRemainProperty;
    public P<string> _NameProperty;

    public ItemNormalViewModelBase(ItemNormalControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemNormalViewModelBase() : base() {
    }


    public override void Bind() {
        // The base binding comes first; each of the four fields is then created under its field
        // name without the underscore and the Property suffix.
        base.Bind();
        this._PriceProperty = new P<int>(this, "Price");
        this._PriceTypeProperty = new P<PriceType>(this, "PriceType");
        this._NumRemainProperty = new P<int>(this, "NumRemain");
        this._NameProperty = new P<string>(this, "Name");
    }
}
