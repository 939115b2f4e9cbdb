/*
 * Connects a diamonds popup to a PopupDiamondsViewModel obtained from the resolved
 * PopupDiamondsController. It declares no fields, bindings or commands, so Bind and
 * InitializeViewModel only run the PopupView base logic.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PopupDiamondsViewViewBase : PopupView
{

    public PopupDiamondsViewModel PopupDiamonds
    {
        get { return (PopupDiamondsViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupDiamondsViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupDiamondsController>());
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
