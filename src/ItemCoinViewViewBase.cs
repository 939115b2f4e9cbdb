/*
 * Connects a coin shop item to an ItemCoinViewModel from the resolved ItemCoinController and seeds
 * NumCoin and Price from serialized fields. Bind adds nothing beyond the base, so neither value
 * gets a change handler here.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemCoinViewViewBase : ItemShopView
{

    #region ViewModelProperties

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public int _NumCoin;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public int _Price;

    #endregion ViewModelProperties

    public ItemCoinViewModel ItemCoin
    {
        get { return (ItemCoinViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ItemCoinViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemCoinController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    /// <summary>
    /// The two copies run after the base setup and replace anything it set on these members.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (ItemCoinViewModel)viewModel;

        model.NumCoin = _NumCoin;
        model.Price = _Price;
    }
}
