/*
 * Drives a question popup backed by a PopupAskingViewModel from the resolved
 * PopupAskingController. Title, Text and Init are seeded from serialized fields. Bind then
 * attaches up to five optional subscriptions. CancelExecuted and OkExecuted run after the model's
 * Cancel and Ok commands, and TitleChanged, TextChanged and InitChanged follow the matching
 * properties. ExecuteCancel and ExecuteOk are the methods that send those two commands.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PopupAskingViewViewBase : PopupView
{

    #region ViewModelProperties

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public string _Title;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public string _Text;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public bool _Init;

    #endregion ViewModelProperties

    [HideInInspector]
    [UFToggleGroup("Cancel")]
    public bool _BindCancel = true;

    [HideInInspector]
    [UFToggleGroup("Ok")]
    public bool _BindOk = true;

    [HideInInspector]
    [UFToggleGroup("Title")]
    [UFRequireInstanceMethod("TitleChanged")]
    public bool _BindTitle = true;

    [HideInInspector]
    [UFToggleGroup("Text")]
    [UFRequireInstanceMethod("TextChanged")]
    public bool _BindText = true;

    [HideInInspector]
    [UFToggleGroup("Init")]
    [UFRequireInstanceMethod("InitChanged")]
    public bool _BindInit = true;

    public PopupAskingViewModel PopupAsking
    {
        get { return (PopupAskingViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupAskingViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupAskingController>());
    }

    public virtual void CancelExecuted()
    {
    }

    public virtual void OkExecuted()
    {
    }

    public virtual void TitleChanged(string value)
    {
    }

    public virtual void TextChanged(string value)
    {
    }

    public virtual void InitChanged(bool value)
    {
    }

    /// <summary>
    /// Commands are bound before properties. Each binding is independent, so turning one toggle off
    /// leaves the other four in place.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindCancel)
            ViewBindings.BindCommandExecuted(this, PopupAsking.Cancel, CancelExecuted);

        if (_BindOk)
            ViewBindings.BindCommandExecuted(this, PopupAsking.Ok, OkExecuted);

        if (_BindTitle)
            ViewBindings.BindProperty(this, PopupAsking._TitleProperty, TitleChanged, true);

        if (_BindText)
            ViewBindings.BindProperty(this, PopupAsking._TextProperty, TextChanged, true);

        if (_BindInit)
            ViewBindings.BindProperty(this, PopupAsking._InitProperty, InitChanged, true);
    }

    /// <summary>
    /// Base initialization runs first, and the three copies then overwrite whatever the base set on
    /// these members.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (PopupAskingViewModel)viewModel;

        model.Title = _Title;
        model.Text = _Text;
        model.Init = _Init;
    }

    /// <summary>
    /// Needs PopupAsking to be set; with no model the property access throws
    /// NullReferenceException.
    /// </summary>
    public virtual void ExecuteCancel()
    {
        ExecuteCommand(PopupAsking.Cancel);
    }

    public virtual void ExecuteOk()
    {
        ExecuteCommand(PopupAsking.Ok);
    }
}
