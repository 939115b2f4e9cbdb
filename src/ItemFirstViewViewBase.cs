/*
 * Binds a view to the ItemFirst model's Id and Active, creating that model through the
 * ItemFirstController resolved from GameManager.Container.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

/// <summary>
/// Start-of-run item button with bound Id and Active.
/// </summary>
public class ItemFirstViewViewBase : ItemFirstViewBase
{
    #region View Model Class
    /// <summary>
    /// When a flag is false, Bind skips that property, so its Changed method is never called. The
    /// attribute names the method the flag needs.
    /// </summary>
    [HideInInspector][UFRequireInstanceMethod("IdChanged")][UFToggleGroup("Id")]
    public bool _BindId = true;
    [HideInInspector][UFRequireInstanceMethod("ActiveChanged")][UFToggleGroup("Active")]
    public bool _BindActive = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemFirstController>());
    }
    /// <summary>
    /// These are empty virtual hooks; a subclass overrides them to react, and Bind routes each new
    /// value here.
    /// </summary>
    public virtual void IdChanged(int value)
    {
    }
    public virtual void ActiveChanged(bool value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region Id
        if (this._BindId)
        {
            ViewBindings.BindProperty(this, ItemFirst._IdProperty, value => IdChanged(value), true);
        }
        #endregion
        #region Active
        if (this._BindActive)
        {
            ViewBindings.BindProperty(this, ItemFirst._ActiveProperty, value => ActiveChanged(value), true);
        }
        #endregion
    }
    #endregion
}
