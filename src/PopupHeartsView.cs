/*
 * Hearts popup with no behaviour beyond its generated base class.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class PopupHeartsView : PopupHeartsViewViewBase
{
}
