/*
 * A shop item view model with nothing of its own: both constructors and Bind pass straight through
 * to the base class.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemReedemViewModelBase : ItemShopViewModel {
    public ItemReedemViewModelBase(ItemReedemControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemReedemViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
    }
}
