/*
 * Gives a role object view its view model through the RoleObjectController resolved from
 * GameManager.Container; Bind only performs the base binding.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class RoleObjectViewViewBase : RoleObjectViewBase
{
    #region View Model Class
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<RoleObjectController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
    #endregion
}
