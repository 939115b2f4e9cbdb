/*
 * Character list popup that reloads its items each time it becomes active and does nothing more
 * when it is deactivated. Item creation, adding and removal only pass through to the base.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class PopupCharactersView : PopupCharactersViewViewBase
{
    #region Bindings
    public override void ActiveChanged(bool value)
    {
        base.ActiveChanged(value);

        if (!value)
        {
            return;
        }
        ExecuteLoad();
    }

    public override ViewBase CreateItemsView(ItemCharacterViewModel item)
    {
        return base.CreateItemsView(item);
    }

    public override void ItemsAdded(ViewBase item)
    {
        base.ItemsAdded(item);
    }

    public override void ItemsRemoved(ViewBase item)
    {
        base.ItemsRemoved(item);
    }
    #endregion
}
