/*
 * Connects a vehicles popup to a PopupVehiclesViewModel obtained from the resolved
 * PopupVehiclesController. It declares no fields, bindings or commands, so Bind and
 * InitializeViewModel only run the PopupView base logic.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PopupVehiclesViewViewBase : PopupView
{

    public PopupVehiclesViewModel PopupVehicles
    {
        get { return (PopupVehiclesViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupVehiclesViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupVehiclesController>());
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
