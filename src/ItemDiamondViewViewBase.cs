/*
 * Connects a diamond shop item to an ItemDiamondViewModel from the resolved ItemDiamondController
 * and copies only NumDiamond into it at initialization. Bind just defers to the base, so no
 * diamond-specific change handler exists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemDiamondViewViewBase : ItemShopView
{

    #region ViewModelProperties

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public int _NumDiamond;

    #endregion ViewModelProperties

    /// <summary>
    /// Returns null while no model is set and throws if the model is of another type.
    /// </summary>
    public ItemDiamondViewModel ItemDiamond
    {
        get { return (ItemDiamondViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ItemDiamondViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemDiamondController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (ItemDiamondViewModel)viewModel;

        model.NumDiamond = _NumDiamond;
    }
}
