/*
 * Gives shop view models a collection of shop items and a load command sending a ShopViewModel;
 * Bind creates the collection and attaches its change handler.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class ShopViewModelBase : ViewModel {
    public ModelCollection<ItemShopViewModel> _ItemsProperty;
    protected CommandWithSender<ShopViewModel> _Load;

    public ShopViewModelBase(ShopControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public ShopViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._ItemsProperty = new ModelCollection<ItemShopViewModel>(this, "Items");
        this._ItemsProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemsCollectionChanged);
    }

    /// <summary>
    /// An empty hook called on each change to Items; subclasses override it to react.
    /// </summary>
    protected virtual void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }

}
