/*
 * A popup view model that holds two item collections, small pet items in Items and pet items in
 * ItemsPet, along with a show-all flag, a pet count and a current pet value, and load,
 * toggle-current-pet and redeem-pet commands.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupPetsViewModelBase : PopupViewModel {
    public P<bool> _ShowAllPetProperty;
    public P<int> _NumPetProperty;
    public P<int> _CurPetProperty;
    public ModelCollection<ItemPetSmallViewModel> _ItemsProperty;
    public ModelCollection<ItemPetViewModel> _ItemsPetProperty;
    protected CommandWithSender<PopupPetsViewModel> _Load;
    protected CommandWithSender<PopupPetsViewModel> _ToggleCurPet;
    protected CommandWithSender<PopupPetsViewModel> _RedeemPet;

    public PopupPetsViewModelBase(PopupPetsControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupPetsViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._ShowAllPetProperty = new P<bool>(this, "ShowAllPet");
        this._NumPetProperty = new P<int>(this, "NumPet");
        this._CurPetProperty = new P<int>(this, "CurPet");
        this._ItemsProperty = new ModelCollection<ItemPetSmallViewModel>(this, "Items");
        // Each collection gets its own handler, attached straight after the collection is created,
        // so changes to Items and to ItemsPet arrive separately.
        this._ItemsProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemsCollectionChanged);
        this._ItemsPetProperty = new ModelCollection<ItemPetViewModel>(this, "ItemsPet");
        this._ItemsPetProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemsPetCollectionChanged);
    }

    /// <summary>
    /// An empty hook for changes to Items only; changes to ItemsPet go to the separate handler
    /// below.
    /// </summary>
    protected virtual void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }

    /// <summary>
    /// An empty hook for changes to ItemsPet; override it to react to those changes.
    /// </summary>
    protected virtual void ItemsPetCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }

}
