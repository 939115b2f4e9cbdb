/*
 * Extends PopupView with a PopupPetsViewModel that has two child-view collections and three scalar
 * properties. Items holds ItemPetSmallViewModel entries and ItemsPet holds ItemPetViewModel
 * entries. Each collection goes into its own container transform with its own scene-first flag,
 * and its additions and removals reach separate hooks. ShowAllPet, NumPet and CurPet are set from
 * inspector fields and then bound to Changed hooks. The Execute methods fire Load, ToggleCurPet
 * and RedeemPet, and only RedeemPet also has an executed hook here.
 */
using Invert.MVC;
using Invert.StateMachine;
using Invert.XWing;
using UnityEngine;

public class PopupPetsViewViewBase : PopupView
{
    #region View Model Class
    /// <summary>
    /// Passed with _ItemsContainer as the last two arguments of the Items collection binding in
    /// Bind.
    /// </summary>
    [HideInInspector][UFGroup("Items")]
    public bool _ItemsSceneFirst;
    [HideInInspector][UFGroup("Items")]
    public Transform _ItemsContainer;
    [HideInInspector][UFToggleGroup("Items")]
    public bool _BindItems = true;
    /// <summary>
    /// The second collection has its own settings, so ItemsPet views can sit under a different
    /// transform than Items views.
    /// </summary>
    [HideInInspector][UFGroup("ItemsPet")]
    public bool _ItemsPetSceneFirst;
    [HideInInspector][UFGroup("ItemsPet")]
    public Transform _ItemsPetContainer;
    [HideInInspector][UFGroup("View Model Properties")]
    public bool _ShowAllPet;
    [HideInInspector][UFGroup("View Model Properties")]
    public int _NumPet;
    [HideInInspector][UFGroup("View Model Properties")]
    public int _CurPet;
    [HideInInspector][UFToggleGroup("ShowAllPet")]
    [UFRequireInstanceMethod("ShowAllPetChanged")]
    public bool _BindShowAllPet = true;
    [HideInInspector][UFRequireInstanceMethod("NumPetChanged")][UFToggleGroup("NumPet")]
    public bool _BindNumPet = true;
    [HideInInspector][UFRequireInstanceMethod("CurPetChanged")][UFToggleGroup("CurPet")]
    public bool _BindCurPet = true;
    [HideInInspector][UFToggleGroup("RedeemPet")]
    public bool _BindRedeemPet = true;
    /// <summary>
    /// Declared apart from the other ItemsPet fields, but it gates the ItemsPet collection binding
    /// at the end of Bind.
    /// </summary>
    [HideInInspector][UFToggleGroup("ItemsPet")]
    public bool _BindItemsPet = true;
    public PopupPetsViewModel PopupPets
    {
        get
        {
            return (PopupPetsViewModel)ViewModelObject;
        }
        set
        {
            ViewModelObject = value;
        }
    }
    public override System.Type ViewModelType
    {
        get { return typeof(PopupPetsViewModel); }
    }
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PopupPetsController>());
    }
#region Items Collection
    /// <summary>
    /// Receives each added Items element; the binding casts with as, so an element that is not an
    /// ItemPetSmallViewModel arrives as null.
    /// </summary>
    public virtual ViewBase CreateItemsView(ItemPetSmallViewModel item)
    {
        return InstantiateView(item);
    }
    public virtual void ItemsAdded(ViewBase item)
    {
    }
    public virtual void ItemsRemoved(ViewBase item)
    {
    }
#endregion
    public virtual void ShowAllPetChanged(bool value)
    {
    }
    public virtual void NumPetChanged(int value)
    {
    }
    public virtual void CurPetChanged(int value)
    {
    }
    public virtual void RedeemPetExecuted()
    {
    }
#region ItemsPet Collection
    /// <summary>
    /// Works like CreateItemsView but for ItemsPet, making the view for each ItemPetViewModel added
    /// to that collection.
    /// </summary>
    public virtual ViewBase CreateItemsPetView(ItemPetViewModel item)
    {
        return InstantiateView(item);
    }
    public virtual void ItemsPetAdded(ViewBase item)
    {
    }
    public virtual void ItemsPetRemoved(ViewBase item)
    {
    }
#endregion
    public override void Bind()
    {
        base.Bind();
        #region Items
        if (this._BindItems)
        {
            ViewBindings.BindToViewCollection<ItemPetSmallViewModel>(this, PopupPets._ItemsProperty, viewModel => this.CreateItemsView(viewModel as ItemPetSmallViewModel), item => ItemsAdded(item), item => ItemsRemoved(item), this._ItemsContainer,this._ItemsSceneFirst);
        }
        #endregion
        #region ShowAllPet
        if (this._BindShowAllPet)
        {
            ViewBindings.BindProperty(this, PopupPets._ShowAllPetProperty, value => ShowAllPetChanged(value), true);
        }
        #endregion
        #region NumPet
        if (this._BindNumPet)
        {
            ViewBindings.BindProperty(this, PopupPets._NumPetProperty, value => NumPetChanged(value), true);
        }
        #endregion
        #region CurPet
        if (this._BindCurPet)
        {
            ViewBindings.BindProperty(this, PopupPets._CurPetProperty, value => CurPetChanged(value), true);
        }
        #endregion
        #region RedeemPet
        if (this._BindRedeemPet)
        {
            ViewBindings.BindCommandExecuted(this, PopupPets.RedeemPet, () => RedeemPetExecuted());
        }
        #endregion
        #region ItemsPet
        if (this._BindItemsPet)
        {
            ViewBindings.BindToViewCollection<ItemPetViewModel>(this, PopupPets._ItemsPetProperty, viewModel => this.CreateItemsPetView(viewModel as ItemPetViewModel), item => ItemsPetAdded(item), item => ItemsPetRemoved(item), this._ItemsPetContainer,this._ItemsPetSceneFirst);
        }
        #endregion
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
        // The cast is unchecked, so a model of another type throws here after the base
        // initialisation has already run.
        var model = (PopupPetsViewModel)viewModel;
        model.ShowAllPet = this._ShowAllPet;
        model.NumPet = this._NumPet;
        model.CurPet = this._CurPet;
    }
    #endregion
    public virtual void ExecuteLoad()
    {
        ExecuteCommand(PopupPets.Load);
    }
    public virtual void ExecuteToggleCurPet()
    {
        ExecuteCommand(PopupPets.ToggleCurPet);
    }
    /// <summary>
    /// Fires the same RedeemPet command that Bind subscribes RedeemPetExecuted to.
    /// </summary>
    public virtual void ExecuteRedeemPet()
    {
        ExecuteCommand(PopupPets.RedeemPet);
    }
}
