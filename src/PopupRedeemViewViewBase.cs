/*
 * Extends PopupView with a PopupRedeemViewModel that has no inspector-set values or bindings of
 * its own. Bind and InitializeViewModel only call the base, and ExecuteDraw fires the model's Draw
 * command. The model comes through PopupRedeemController resolved from GameManager.Container.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class PopupRedeemViewViewBase : PopupView
{
    #region View Model Class
    public PopupRedeemViewModel PopupRedeem
    {
        get
        {
            return (PopupRedeemViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(PopupRedeemViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupRedeemController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }
    #endregion
    public virtual void ExecuteDraw()
    {
        ExecuteCommand(PopupRedeem.Draw);
    }
}
