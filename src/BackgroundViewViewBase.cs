/*
 * Gives a background view its view model through the BackgroundController resolved from
 * GameManager.Container; Bind adds nothing beyond the base binding.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class BackgroundViewViewBase : BackgroundViewBase
{
    #region View Model Class
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<BackgroundController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
    #endregion
}
