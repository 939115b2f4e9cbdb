/*
 * Gives shop item view models an id, created in Bind under "Id", plus buy and load commands typed
 * to send an ItemShopViewModel as sender.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ItemShopViewModelBase : ViewModel {
    public P<int> _IdProperty;
    protected CommandWithSender<ItemShopViewModel> _Buy;
    protected CommandWithSender<ItemShopViewModel> _Load;

    public ItemShopViewModelBase(ItemShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ItemShopViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._IdProperty = new P<int>(this, "Id");
    }
}
