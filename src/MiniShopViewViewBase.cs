/*
 * Ties a mini shop view, built on ShopView, to a MiniShopViewModel from the resolved
 * MiniShopController. Its one added action, ExecuteReedemPet, sends the model's ReedemPet command.
 * Bind and InitializeViewModel only defer to the base.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MiniShopViewViewBase : ShopView
{

    public MiniShopViewModel MiniShop
    {
        get { return (MiniShopViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(MiniShopViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<MiniShopController>());
    }

    public override void Bind()
    {
        base.Bind();
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }

    public virtual void ExecuteReedemPet()
    {
        ExecuteCommand(MiniShop.ReedemPet);
    }
}
