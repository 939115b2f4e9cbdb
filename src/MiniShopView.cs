/*
 * Mini shop view with no behaviour beyond its generated base class.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class MiniShopView : MiniShopViewViewBase
{
}
