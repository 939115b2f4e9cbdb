/*
 * Links a virtual input view to its view model. State changes reach StateChanged with the
 * VirtualInputState value, and runs of the Down and Up commands reach DownExecuted and UpExecuted.
 * Bind wires each of the three only when its flag is true, and all three hooks stay empty until
 * overridden.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class VirtualInputViewViewBase : VirtualInputViewBase
{
    #region View Model Class
    /// <summary>
    /// In this class the flag is read only inside Bind, so changing it after binding neither adds
    /// nor removes the State subscription.
    /// </summary>
    [UFToggleGroup("State")]
    [HideInInspector][UFRequireInstanceMethod("StateChanged")]
    public bool _BindState = true;
    [HideInInspector][UFToggleGroup("Down")]
    public bool _BindDown = true;
    [HideInInspector][UFToggleGroup("Up")]
    public bool _BindUp = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<VirtualInputController>());
    }
    public virtual void StateChanged(VirtualInputState value)
    {
    }
    public virtual void DownExecuted()
    {
    }
    public virtual void UpExecuted()
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region State
        if (this._BindState)
        {
            ViewBindings.BindProperty(this, VirtualInput._StateProperty, value => StateChanged(value), true);
        }
        #endregion
        #region Down
        if (this._BindDown)
        {
            ViewBindings.BindCommandExecuted(this, VirtualInput.Down, () => DownExecuted());
        }
        #endregion
        #region Up
        if (this._BindUp)
        {
            ViewBindings.BindCommandExecuted(this, VirtualInput.Up, () => UpExecuted());
        }
        #endregion
    }
    #endregion
}
