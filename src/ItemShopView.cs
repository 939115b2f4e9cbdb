/*
 * Abstract base for shop items. Its overrides only pass Load, Buy and Id changes to the generated
 * base.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class ItemShopView : ItemShopViewViewBase
{
    #region Bindings
    public override void LoadExecuted()
    {
        base.LoadExecuted();
    }

    public override void BuyExecuted()
    {
        base.BuyExecuted();
    }

    public override void IdChanged(int value)
    {
        base.IdChanged(value);
    }
    #endregion
}
