/*
 * Lists shop items by mirroring the model's Items collection into child views under
 * _ItemsContainer. Each view is built through CreateItemsView, and ItemsAdded and ItemsRemoved are
 * told of every change. LoadExecuted runs after the model's Load command. The model comes from the
 * resolved ShopController, and both bindings can be switched off in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShopViewViewBase : ShopViewBase
{

    [UFGroup("Items")]
    [HideInInspector]
    public bool _ItemsSceneFirst;

    [UFGroup("Items")]
    [HideInInspector]
    public Transform _ItemsContainer;

    [HideInInspector]
    [UFToggleGroup("Items")]
    public bool _BindItems = true;

    [HideInInspector]
    [UFToggleGroup("Load")]
    public bool _BindLoad = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ShopController>());
    }

    public virtual ViewBase CreateItemsView(ItemShopViewModel item)
    {
        return InstantiateView(item);
    }

    public virtual void ItemsAdded(ViewBase item)
    {
    }

    public virtual void ItemsRemoved(ViewBase item)
    {
    }

    public virtual void LoadExecuted()
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindItems)
            ViewBindings.BindToViewCollection(this, Shop._ItemsProperty, delegate(ViewModel viewModel)
            {
                // Items that are not ItemShopViewModel instances arrive here as null because of
                // the as cast.
                return CreateItemsView(viewModel as ItemShopViewModel);
            }, ItemsAdded, ItemsRemoved, _ItemsContainer, _ItemsSceneFirst);

        if (_BindLoad)
            ViewBindings.BindCommandExecuted(this, Shop.Load, LoadExecuted);
    }
}
