/*
 * Backs a plain shop item with an ItemNormalViewModel from the resolved ItemNormalController.
 * InitializeViewModel seeds Price, PriceType, NumRemain and Name from serialized fields. Bind
 * subscribes NumRemainChanged, PriceChanged and PriceTypeChanged, each behind its own inspector
 * toggle. Name is seeded but never bound here. The change methods are empty virtual hooks, so a
 * subclass supplies the visible updates.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemNormalViewViewBase : ItemShopView
{

    #region ViewModelProperties

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public int _Price;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public PriceType _PriceType;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public int _NumRemain;

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public string _Name;

    #endregion ViewModelProperties

    /// <summary>
    /// Setting this to false skips the NumRemain subscription in Bind, so the model never calls
    /// NumRemainChanged.
    /// </summary>
    [UFRequireInstanceMethod("NumRemainChanged")]
    [HideInInspector]
    [UFToggleGroup("NumRemain")]
    public bool _BindNumRemain = true;

    [HideInInspector]
    [UFToggleGroup("Price")]
    [UFRequireInstanceMethod("PriceChanged")]
    public bool _BindPrice = true;

    [UFRequireInstanceMethod("PriceTypeChanged")]
    [HideInInspector]
    [UFToggleGroup("PriceType")]
    public bool _BindPriceType = true;

    public ItemNormalViewModel ItemNormal
    {
        get { return (ItemNormalViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ItemNormalViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemNormalController>());
    }

    public virtual void NumRemainChanged(int value)
    {
    }

    public virtual void PriceChanged(int value)
    {
    }

    public virtual void PriceTypeChanged(PriceType value)
    {
    }

    /// <summary>
    /// Calls base.Bind before subscribing. ItemNormal must be non-null here, or the property
    /// lookups throw NullReferenceException.
    /// </summary>
    public override void Bind()
    {
        base.Bind();

        if (_BindNumRemain)
            ViewBindings.BindProperty(this, ItemNormal._NumRemainProperty, NumRemainChanged, true);

        if (_BindPrice)
            ViewBindings.BindProperty(this, ItemNormal._PriceProperty, PriceChanged, true);

        if (_BindPriceType)
            ViewBindings.BindProperty(this, ItemNormal._PriceTypeProperty, PriceTypeChanged, true);
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (ItemNormalViewModel)viewModel;

        model.Price = _Price;
        model.PriceType = _PriceType;
        model.NumRemain = _NumRemain;
        model.Name = _Name;
    }
}
