/*
 * Drives an alert popup from a PopupAlertViewModel obtained through the resolved
 * PopupAlertController. The serialized _Text seeds the model's Text at initialization. Bind
 * subscribes TextChanged when _BindText is on, and ExecuteOpen sends the model's Open command.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PopupAlertViewViewBase : PopupView
{

    #region ViewModelProperties

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public string _Text;

    #endregion ViewModelProperties

    [HideInInspector]
    [UFToggleGroup("Text")]
    [UFRequireInstanceMethod("TextChanged")]
    public bool _BindText = true;

    public PopupAlertViewModel PopupAlert
    {
        get { return (PopupAlertViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(PopupAlertViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupAlertController>());
    }

    /// <summary>
    /// This hook is empty, so the text reaches the screen only if a subclass overrides it.
    /// </summary>
    public virtual void TextChanged(string value)
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindText)
            ViewBindings.BindProperty(this, PopupAlert._TextProperty, TextChanged, true);
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (PopupAlertViewModel)viewModel;

        // Copied after base initialization, so it replaces any Text the base sets.
        model.Text = _Text;
    }

    public virtual void ExecuteOpen()
    {
        ExecuteCommand(PopupAlert.Open);
    }
}
