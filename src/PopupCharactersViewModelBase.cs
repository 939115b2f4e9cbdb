/*
 * A popup view model that holds a collection of character shop items and a load command; Bind
 * creates the collection and attaches its change handler.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupCharactersViewModelBase : PopupViewModel {
    public ModelCollection<ItemCharacterViewModel> _ItemsProperty;
    protected CommandWithSender<PopupCharactersViewModel> _Load;

    public PopupCharactersViewModelBase(PopupCharactersControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupCharactersViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._ItemsProperty = new ModelCollection<ItemCharacterViewModel>(this, "Items");
        this._ItemsProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.ItemsCollectionChanged);
    }

    /// <summary>
    /// Does nothing here; a subclass overrides it to respond when the contents of Items change.
    /// </summary>
    protected virtual void ItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }

}
