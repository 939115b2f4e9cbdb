/*
 * Pet shop view whose number binding only passes changes to the base class.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class PetShopView : PetShopViewViewBase
{
    #region Bindings

    public override void NumberChanged(int value)
    {
        base.NumberChanged(value);
    }
    #endregion
}
