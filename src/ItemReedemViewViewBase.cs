/*
 * Ties a redeem shop item to an ItemReedemViewModel from the resolved ItemReedemController. It
 * adds no serialized properties, bindings or commands, so Bind and InitializeViewModel only call
 * the base.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemReedemViewViewBase : ItemShopView
{

    public ItemReedemViewModel ItemReedem
    {
        get { return (ItemReedemViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ItemReedemViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemReedemController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }
}
