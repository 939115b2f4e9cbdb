/*
 * Connects a character shop item to an ItemCharacterViewModel. CreateModel gets the model from the
 * resolved ItemCharacterController. InitializeViewModel fills it from six serialized fields. Bind
 * subscribes handlers for PriceType, Owner and Selected, each only when its toggle is on. Those
 * handlers are empty virtual hooks for a subclass to fill in. ExecuteUpgrade and ExecuteSelect
 * send the model's Upgrade and Select commands, so both need a model to be attached.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ItemCharacterViewViewBase : ItemShopView
{

    #region ViewModelProperties

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public int _Price;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public PriceType _PriceType;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public string _Name;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public bool _Owner;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public int _MaxLevel;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public bool _Selected;

    #endregion ViewModelProperties

    [UFRequireInstanceMethod("PriceTypeChanged")]
    [UFToggleGroup("PriceType")]
    [HideInInspector]
    public bool _BindPriceType = true;

    [HideInInspector]
    [UFRequireInstanceMethod("OwnerChanged")]
    [UFToggleGroup("Owner")]
    public bool _BindOwner = true;

    [HideInInspector]
    [UFToggleGroup("Selected")]
    [UFRequireInstanceMethod("SelectedChanged")]
    public bool _BindSelected = true;

    /// <summary>
    /// Casts the shared ViewModelObject: a null object passes through as null, but an object of
    /// another type throws InvalidCastException.
    /// </summary>
    public ItemCharacterViewModel ItemCharacter
    {
        get { return (ItemCharacterViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ItemCharacterViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemCharacterController>());
    }

    public virtual void PriceTypeChanged(PriceType value)
    {
    }

    public virtual void OwnerChanged(bool value)
    {
    }

    public virtual void SelectedChanged(bool value)
    {
    }

    /// <summary>
    /// Price, Name and MaxLevel are seeded in InitializeViewModel but get no change handler here.
    /// Clearing a _Bind flag in the inspector drops only that one subscription.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindPriceType)
            ViewBindings.BindProperty(this, ItemCharacter._PriceTypeProperty, PriceTypeChanged, true);

        if (_BindOwner)
            ViewBindings.BindProperty(this, ItemCharacter._OwnerProperty, OwnerChanged, true);

        if (_BindSelected)
            ViewBindings.BindProperty(this, ItemCharacter._SelectedProperty, SelectedChanged, true);
    }

    /// <summary>
    /// The base initialization runs first, so these six copies overwrite any value the base sets on
    /// the same members.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (ItemCharacterViewModel)viewModel;

        model.Price = _Price;
        model.PriceType = _PriceType;
        model.Name = _Name;
        model.Owner = _Owner;
        model.MaxLevel = _MaxLevel;
        model.Selected = _Selected;
    }

    /// <summary>
    /// Reads Upgrade through ItemCharacter, so it throws NullReferenceException while no model is
    /// attached.
    /// </summary>
    public virtual void ExecuteUpgrade()
    {
        ExecuteCommand(ItemCharacter.Upgrade);
    }

    public virtual void ExecuteSelect()
    {
        ExecuteCommand(ItemCharacter.Select);
    }
}
