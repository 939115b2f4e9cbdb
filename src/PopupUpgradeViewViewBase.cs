/*
 * Extends PopupView with a PopupUpgradeViewModel. Its Avatar is taken from another view assigned
 * in the inspector, and ExecuteUpgrade fires its Upgrade command. CreateModel uses
 * PopupUpgradeController resolved from GameManager.Container.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class PopupUpgradeViewViewBase : PopupView
{
    #region View Model Class
    [HideInInspector][UFGroup("View Model Properties")]
    public ViewBase _Avatar;
    public PopupUpgradeViewModel PopupUpgrade
    {
        get
        {
            return (PopupUpgradeViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(PopupUpgradeViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupUpgradeController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
        var model = (PopupUpgradeViewModel)viewModel;
        // With no view assigned, Avatar is null; it is also null for a view whose model is not an
        // AvatarViewModel, because as yields null instead of throwing.
        model.Avatar = (this._Avatar == null) ? null : this._Avatar.ViewModelObject as AvatarViewModel;
    }
    #endregion
    public virtual void ExecuteUpgrade()
    {
        ExecuteCommand(PopupUpgrade.Upgrade);
    }
}
