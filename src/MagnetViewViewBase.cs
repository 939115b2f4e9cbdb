/*
 * Binds a view to its Magnet model's IsMagnet, routing each value to the empty virtual
 * IsMagnetChanged hook. The model is created through the MagnetController resolved from
 * GameManager.Container.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

/// <summary>
/// Magnet view with a bound IsMagnet.
/// </summary>
public class MagnetViewViewBase : MagnetViewBase
{
    #region View Model Class
    /// <summary>
    /// Setting this false makes Bind skip the IsMagnet binding, so IsMagnetChanged is not called.
    /// </summary>
    [HideInInspector][UFRequireInstanceMethod("IsMagnetChanged")][UFToggleGroup("IsMagnet")]
    public bool _BindIsMagnet = true;
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<MagnetController>());
    }
    public virtual void IsMagnetChanged(bool value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region IsMagnet
        if (this._BindIsMagnet)
        {
            ViewBindings.BindProperty(this, Magnet._IsMagnetProperty, value => IsMagnetChanged(value), true);
        }
        #endregion
    }
    #endregion
}
