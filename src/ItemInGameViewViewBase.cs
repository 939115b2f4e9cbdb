/*
 * Binds an in-game item view to three view model properties, Id, IsUsing and Active, and forwards
 * each one to an empty virtual hook that subclasses override. CreateModel gets the model through
 * the ItemInGameController resolved from GameManager.Container. Bind hooks a property only if its
 * _Bind flag is still true when Bind runs.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class ItemInGameViewViewBase : ItemInGameViewBase
{
    #region View Model Class
    /// <summary>
    /// The attribute names IdChanged as the method this flag drives; setting the flag false makes
    /// Bind skip the Id subscription.
    /// </summary>
    [HideInInspector][UFRequireInstanceMethod("IdChanged")][UFToggleGroup("Id")]
    public bool _BindId = true;
    [HideInInspector][UFRequireInstanceMethod("IsUsingChanged")][UFToggleGroup("IsUsing")]
    public bool _BindIsUsing = true;
    [HideInInspector][UFRequireInstanceMethod("ActiveChanged")][UFToggleGroup("Active")]
    public bool _BindActive = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemInGameController>());
    }
    public virtual void IdChanged(int value)
    {
    }
    public virtual void IsUsingChanged(bool value)
    {
    }
    public virtual void ActiveChanged(bool value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region Id
        // Each flag is checked on its own, so any mix of the three hooks can be turned off without
        // touching the others.
        if (this._BindId)
        {
            ViewBindings.BindProperty(this, ItemInGame._IdProperty, value => IdChanged(value), true);
        }
        #endregion
        #region IsUsing
        if (this._BindIsUsing)
        {
            ViewBindings.BindProperty(this, ItemInGame._IsUsingProperty, value => IsUsingChanged(value), true);
        }
        #endregion
        #region Active
        if (this._BindActive)
        {
            ViewBindings.BindProperty(this, ItemInGame._ActiveProperty, value => ActiveChanged(value), true);
        }
        #endregion
    }
    #endregion
}
