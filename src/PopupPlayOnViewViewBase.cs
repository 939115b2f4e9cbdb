/*
 * Unity view for the play-on popup. CreateModel resolves PopupPlayOnController from
 * GameManager.Container and requests the model. ExecuteRestart, ExecuteRevive and ExecuteOpen each
 * run the matching command of the bound PopupPlayOn model, whose hard cast throws if another model
 * type is bound.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Play-on popup shown at the end of a run: restart or revive.
/// </summary>
public class PopupPlayOnViewViewBase : PopupView
{

    public PopupPlayOnViewModel PopupPlayOn
    {
        get { return (PopupPlayOnViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupPlayOnViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupPlayOnController>());
    }

    public virtual void ExecuteRestart()
    {
        ExecuteCommand(PopupPlayOn.Restart);
    }

    public virtual void ExecuteRevive()
    {
        ExecuteCommand(PopupPlayOn.Revive);
    }

    public virtual void ExecuteOpen()
    {
        ExecuteCommand(PopupPlayOn.Open);
    }
}
