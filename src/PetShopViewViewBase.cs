/*
 * Extends ShopView with a PetShopViewModel. InitializeViewModel sets its Number from the inspector
 * field _Number. After Bind, and only if _BindNumber is set, each change of Number goes to
 * NumberChanged. CreateModel requests the model through PetShopController resolved from
 * GameManager.Container.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class PetShopViewViewBase : ShopView
{
    #region View Model Class
    [HideInInspector][UFGroup("View Model Properties")]
    public int _Number;
    [HideInInspector][UFRequireInstanceMethod("NumberChanged")][UFToggleGroup("Number")]
    public bool _BindNumber = true;
    /// <summary>
    /// Casts ViewModelObject directly, so any other view model type makes this getter throw. Bind
    /// reads it when _BindNumber is set, so Bind needs a PetShopViewModel attached.
    /// </summary>
    public PetShopViewModel PetShop
    {
        get
        {
            return (PetShopViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(PetShopViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PetShopController>());
    }
    public virtual void NumberChanged(int value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region Number
        if (this._BindNumber)
        {
            ViewBindings.BindProperty(this, PetShop._NumberProperty, value => NumberChanged(value), true);
        }
        #endregion
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
        var model = (PetShopViewModel)viewModel;
        model.Number = this._Number;
    }
    #endregion
}
