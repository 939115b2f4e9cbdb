/*
 * Connects an exit popup to a PopupExitViewModel from the resolved PopupExitController and exposes
 * ExecuteYes, which sends the model's Yes command. No other command is wired here, and Bind and
 * InitializeViewModel only defer to the base.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PopupExitViewViewBase : PopupView
{

    public PopupExitViewModel PopupExit
    {
        get { return (PopupExitViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupExitViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupExitController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }

    public virtual void ExecuteYes()
    {
        ExecuteCommand(PopupExit.Yes);
    }
}
