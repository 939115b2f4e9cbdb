/*
 * Heart item view that adds nothing to its base view class.
 */
using UnityEngine;
using UniRx;

public class ItemHeartView : ItemHeartViewViewBase
{
}
