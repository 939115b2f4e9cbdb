/*
 * Extends ItemShopView with an ItemPetViewModel. InitializeViewModel sets its Selected flag from
 * the inspector field _Selected. Bind then watches Selected and, if _BindSelected is set, sends
 * each change to SelectedChanged. ExecuteToggleSelect fires the model's ToggleSelect command, and
 * CreateModel requests the model through ItemPetController.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class ItemPetViewViewBase : ItemShopView
{
    #region View Model Class
    [HideInInspector][UFGroup("View Model Properties")]
    public bool _Selected;
    [HideInInspector][UFToggleGroup("Selected")]
    [UFRequireInstanceMethod("SelectedChanged")]
    public bool _BindSelected = true;
    public ItemPetViewModel ItemPet
    {
        get
        {
            return (ItemPetViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(ItemPetViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemPetController>());
    }
    public virtual void SelectedChanged(bool value)
    {
    }
    public override void Bind()
    {
        base.Bind();
        #region Selected
        if (this._BindSelected)
        {
            ViewBindings.BindProperty(this, ItemPet._SelectedProperty, value => SelectedChanged(value), true);
        }
        #endregion
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // The base initialisation runs first, so _Selected overwrites whatever value the base left
        // in Selected.
        base.InitializeViewModel(viewModel);
        var model = (ItemPetViewModel)viewModel;
        model.Selected = this._Selected;
    }
    #endregion
    public virtual void ExecuteToggleSelect()
    {
        ExecuteCommand(ItemPet.ToggleSelect);
    }
}
