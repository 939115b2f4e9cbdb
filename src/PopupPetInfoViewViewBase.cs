/*
 * Extends PopupView with a PopupPetInfoViewModel for one pet. InitializeViewModel copies Id, Title
 * and Owner from inspector fields into the model. Bind then ties each of the three to its own
 * Changed hook when that hook's flag is set. ExecuteSelect fires the model's Select command, and
 * the model comes from RequestViewModel with PopupPetInfoController resolved from
 * GameManager.Container.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class PopupPetInfoViewViewBase : PopupView
{
    #region View Model Class
    /// <summary>
    /// These three inspector values set up the model only once, because in this class only
    /// InitializeViewModel reads them.
    /// </summary>
    [HideInInspector][UFGroup("View Model Properties")]
    public int _Id;
    [HideInInspector][UFGroup("View Model Properties")]
    public string _Title;
    [HideInInspector][UFGroup("View Model Properties")]
    public bool _Owner;
    [HideInInspector][UFRequireInstanceMethod("IdChanged")][UFToggleGroup("Id")]
    public bool _BindId = true;
    [HideInInspector][UFToggleGroup("Title")]
    [UFRequireInstanceMethod("TitleChanged")]
    public bool _BindTitle = true;
    [HideInInspector][UFRequireInstanceMethod("OwnerChanged")][UFToggleGroup("Owner")]
    public bool _BindOwner = true;
    public PopupPetInfoViewModel PopupPetInfo
    {
        get
        {
            return (PopupPetInfoViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(PopupPetInfoViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupPetInfoController>());
    }
    public virtual void IdChanged(int value)
    {
    }
    public virtual void TitleChanged(string value)
    {
    }
    public virtual void OwnerChanged(bool value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region Id
        // Each flag is checked on its own, so any subset of the three hooks can be turned off
        // without affecting the others.
        if (this._BindId)
        {
            ViewBindings.BindProperty(this, PopupPetInfo._IdProperty, value => IdChanged(value), true);
        }
        #endregion
        #region Title
        if (this._BindTitle)
        {
            ViewBindings.BindProperty(this, PopupPetInfo._TitleProperty, value => TitleChanged(value), true);
        }
        #endregion
        #region Owner
        if (this._BindOwner)
        {
            ViewBindings.BindProperty(this, PopupPetInfo._OwnerProperty, value => OwnerChanged(value), true);
        }
        #endregion
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // The base runs first and the three assignments follow, so the inspector values replace
        // whatever the base initialisation stored.
        base.InitializeViewModel(viewModel);
        var model = (PopupPetInfoViewModel)viewModel;
        model.Id = this._Id;
        model.Title = this._Title;
        model.Owner = this._Owner;
    }
    #endregion
    public virtual void ExecuteSelect()
    {
        ExecuteCommand(PopupPetInfo.Select);
    }
}
