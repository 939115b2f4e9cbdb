/*
 * Connects a coins popup to a PopupCoinsViewModel obtained from the resolved PopupCoinsController.
 * It declares no fields, bindings or commands, so Bind and InitializeViewModel only run the
 * PopupView base logic.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PopupCoinsViewViewBase : PopupView
{

    public PopupCoinsViewModel PopupCoins
    {
        get { return (PopupCoinsViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupCoinsViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupCoinsController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }
}
