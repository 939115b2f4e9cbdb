/*
 * Adds to ItemShopViewBase the bindings for an item's Id and its Buy and Load commands, each gated
 * by an inspector toggle. IdChanged follows Id changes, while BuyExecuted and LoadExecuted run
 * after the commands execute. All three are empty virtual hooks.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemShopViewViewBase : ItemShopViewBase
{

    [UFToggleGroup("Id")]
    [UFRequireInstanceMethod("IdChanged")]
    [HideInInspector]
    public bool _BindId = true;

    [HideInInspector]
    [UFToggleGroup("Buy")]
    public bool _BindBuy = true;

    [HideInInspector]
    [UFToggleGroup("Load")]
    public bool _BindLoad = true;

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ItemShopController>());
    }

    public virtual void IdChanged(int value)
    {
    }

    public virtual void BuyExecuted()
    {
    }

    public virtual void LoadExecuted()
    {
    }

    public override void Bind()
    {
        base.Bind();

        if (_BindId)
            ViewBindings.BindProperty(this, ItemShop._IdProperty, IdChanged, true);

        // Unlike the Id binding, this one reacts to a command having executed, not to a property
        // change.
        if (_BindBuy)
            ViewBindings.BindCommandExecuted(this, ItemShop.Buy, BuyExecuted);

        if (_BindLoad)
            ViewBindings.BindCommandExecuted(this, ItemShop.Load, LoadExecuted);
    }
}
