/*
 * Manages popups as a group: it tracks which popup type is active, a lock flag, a toggle flag and
 * a collection of popup view models, and has close-top and toggle-available commands.
 */
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
[DiagramInfo("AnimeRun2")]
public class PopupManagerViewModelBase : ViewModel {
    public P<PopupType> _PopupActiveProperty;
    public P<bool> _LockProperty;
    public P<bool> _IsToggleProperty;
    public ModelCollection<PopupViewModel> _PopupsProperty;
    protected CommandWithSender<PopupManagerViewModel> _CloseTop;
    protected CommandWithSender<PopupManagerViewModel> _ToggleAvailable;

    public PopupManagerViewModelBase(PopupManagerControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }

    public PopupManagerViewModelBase() : base() {
    }


    public override void Bind() {
        base.Bind();
        this._PopupActiveProperty = new P<PopupType>(this, "PopupActive");
        this._LockProperty = new P<bool>(this, "Lock");
        this._IsToggleProperty = new P<bool>(this, "IsToggle");
        this._PopupsProperty = new ModelCollection<PopupViewModel>(this, "Popups");
        // The change handler is attached as soon as the collection is created, so no change to
        // Popups made after Bind is missed.
        this._PopupsProperty.CollectionChanged += new NotifyCollectionChangedEventHandler(this.PopupsCollectionChanged);
    }

    /// <summary>
    /// An empty hook, run for each change to Popups once Bind has attached it; override it to react
    /// when popups are added or removed.
    /// </summary>
    protected virtual void PopupsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
    }

}
