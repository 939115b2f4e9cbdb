/*
 * Extends PopupManagerViewBase to manage the collection of popups. Bind mirrors the model's Popups
 * collection into views parented under _PopupsContainer, each built through CreatePopupsView. It
 * also subscribes to the PopupActive and Lock properties and to the CloseTop and ToggleAvailable
 * commands, each behind its own toggle. Every hook here is an empty virtual, so the visible
 * behavior comes from a subclass.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupManagerViewViewBase : PopupManagerViewBase
{

    [UFGroup("Popups")]
    [HideInInspector]
    public bool _PopupsSceneFirst;

    [UFGroup("Popups")]
    [HideInInspector]
    public Transform _PopupsContainer;

    [HideInInspector]
    [UFToggleGroup("Popups")]
    public bool _BindPopups = true;

    [HideInInspector]
    [UFToggleGroup("PopupActive")]
    [UFRequireInstanceMethod("PopupActiveChanged")]
    public bool _BindPopupActive = true;

    [HideInInspector]
    [UFToggleGroup("CloseTop")]
    public bool _BindCloseTop = true;

    [HideInInspector]
    [UFToggleGroup("ToggleAvailable")]
    public bool _BindToggleAvailable = true;

    [HideInInspector]
    [UFToggleGroup("Lock")]
    [UFRequireInstanceMethod("LockChanged")]
    public bool _BindLock = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupManagerController>());
    }

    /// <summary>
    /// By default this just instantiates a view from the item. Override it to substitute a
    /// different view per popup.
    /// </summary>
    public virtual ViewBase CreatePopupsView(PopupViewModel item)
    {
        return InstantiateView(item);
    }

    public virtual void PopupsAdded(ViewBase item)
    {
    }

    public virtual void PopupsRemoved(ViewBase item)
    {
    }

    public virtual void PopupActiveChanged(PopupType value)
    {
    }

    public virtual void CloseTopExecuted()
    {
    }

    public virtual void ToggleAvailableExecuted()
    {
    }

    public virtual void LockChanged(bool value)
    {
    }

    /// <summary>
    /// Sets up to five independent subscriptions. PopupManager must be set before this runs, since
    /// each subscription reads a member of it.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindPopups)
            ViewBindings.BindToViewCollection(this, PopupManager._PopupsProperty, delegate(ViewModel viewModel)
            {
                // Any element that is not a PopupViewModel reaches CreatePopupsView as null
                // because of the as cast.
                return CreatePopupsView(viewModel as PopupViewModel);
            }, PopupsAdded, PopupsRemoved, _PopupsContainer, _PopupsSceneFirst);

        if (_BindPopupActive)
            ViewBindings.BindProperty(this, PopupManager._PopupActiveProperty, PopupActiveChanged, true);

        if (_BindCloseTop)
            ViewBindings.BindCommandExecuted(this, PopupManager.CloseTop, CloseTopExecuted);

        if (_BindToggleAvailable)
            ViewBindings.BindCommandExecuted(this, PopupManager.ToggleAvailable, ToggleAvailableExecuted);

        if (_BindLock)
            ViewBindings.BindProperty(this, PopupManager._LockProperty, LockChanged, true);
    }
}
