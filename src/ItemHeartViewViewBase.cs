/*
 * Connects a heart shop item to an ItemHeartViewModel from the resolved ItemHeartController and
 * seeds NumHeart and Price from serialized fields. Bind adds nothing beyond the base, so neither
 * value gets a change handler here.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemHeartViewViewBase : ItemShopView
{

    #region ViewModelProperties

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public int _NumHeart;

    [UFGroup("View Model Properties")]
    [HideInInspector]
    public int _Price;

    #endregion ViewModelProperties

    public ItemHeartViewModel ItemHeart
    {
        get { return (ItemHeartViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ItemHeartViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemHeartController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    /// <summary>
    /// The base setup runs before the two copies, so these values take precedence.
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);

        var model = (ItemHeartViewModel)viewModel;

        model.NumHeart = _NumHeart;
        model.Price = _Price;
    }
}
