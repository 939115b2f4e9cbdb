/*
 * Unity view for the loading popup. CreateModel resolves PopupLoadingController from
 * GameManager.Container and requests the model, PopupLoading hard-casts the bound model, and
 * ExecuteOpen runs its Open command.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading popup shown while the map is built.
/// </summary>
public class PopupLoadingViewViewBase : PopupView
{

    public PopupLoadingViewModel PopupLoading
    {
        get { return (PopupLoadingViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupLoadingViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupLoadingController>());
    }

    public virtual void ExecuteOpen()
    {
        ExecuteCommand(PopupLoading.Open);
    }
}
