/*
 * Connects a hearts popup to a PopupHeartsViewModel obtained from the resolved
 * PopupHeartsController. It declares no fields, bindings or commands, so Bind and
 * InitializeViewModel only run the PopupView base logic.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PopupHeartsViewViewBase : PopupView
{

    public PopupHeartsViewModel PopupHearts
    {
        get { return (PopupHeartsViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupHeartsViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupHeartsController>());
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
