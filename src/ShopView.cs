/*
 * Base for shop views: each item view is reset to unit scale when added and destroyed when
 * removed, while loading and item creation defer to the generated base.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class ShopView : ShopViewViewBase
{

    #region implemented abstract members of ShopViewViewBase

    public override void LoadExecuted ()
	{
        base.LoadExecuted();
	}


    public override ViewBase CreateItemsView (ItemShopViewModel item)
	{
        return base.CreateItemsView (item);
	}

	public override void ItemsAdded (ViewBase item)
	{
        base.ItemsAdded (item);
		item.transform.localScale = Vector3.one;
	}

	public override void ItemsRemoved (ViewBase item)
	{
        base.ItemsRemoved (item);
        Destroy(item.gameObject);
	}
    #endregion
}
