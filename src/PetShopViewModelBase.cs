/*
 * A shop view model that adds one number field, which Bind creates under the name "Number" once
 * the base shop binding has run.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PetShopViewModelBase : ShopViewModel {
    public P<int> _NumberProperty;

    public PetShopViewModelBase(PetShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PetShopViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._NumberProperty = new P<int>(this, "Number");
    }
}
