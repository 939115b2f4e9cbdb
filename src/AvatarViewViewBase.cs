/*
 * Connects an avatar view to its view model. CreateModel gets the model through the
 * AvatarController resolved from GameManager.Container. After the base binding, Bind sends
 * ChacacterId changes to ChacacterIdChanged and Load executions to LoadExecuted, both empty
 * virtual hooks.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class AvatarViewViewBase : AvatarViewBase
{
    #region View Model Class
    [UFToggleGroup("ChacacterId")]
    [HideInInspector][UFRequireInstanceMethod("ChacacterIdChanged")]
    public bool _BindChacacterId = true;
    [UFToggleGroup("Load")]
    [HideInInspector]
    public bool _BindLoad = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<AvatarController>());
    }
    public virtual void ChacacterIdChanged(int value)
    {
    }
    public virtual void LoadExecuted()
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region ChacacterId
        if (this._BindChacacterId)
        {
            ViewBindings.BindProperty(this, Avatar._ChacacterIdProperty, value => ChacacterIdChanged(value), true);
        }
        #endregion
        #region Load
        if (this._BindLoad)
        {
            ViewBindings.BindCommandExecuted(this, Avatar.Load, () => LoadExecuted());
        }
        #endregion
    }
    #endregion
}
