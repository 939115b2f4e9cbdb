/*
 * Extends ItemShopView with an ItemPetSmallViewModel. CreateModel requests it through
 * ItemPetSmallController, InitializeViewModel copies the inspector value _Owner into the new model
 * after the base initialisation, and ExecuteSelect fires the model's Select command.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class ItemPetSmallViewViewBase : ItemShopView
{
    #region View Model Class
    [HideInInspector][UFGroup("View Model Properties")]
    public bool _Owner;
    /// <summary>
    /// Casts ViewModelObject directly, so reading this while a view model of another type is
    /// attached throws InvalidCastException; a null model reads as null.
    /// </summary>
    public ItemPetSmallViewModel ItemPetSmall
    {
        get
        {
            return (ItemPetSmallViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(ItemPetSmallViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemPetSmallController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
        var model = (ItemPetSmallViewModel)viewModel;
        model.Owner = this._Owner;
    }
    #endregion
    public virtual void ExecuteSelect()
    {
        ExecuteCommand(ItemPetSmall.Select);
    }
}
