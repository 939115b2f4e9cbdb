/*
 * Redeem popup view that adds nothing to its generated base class.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class PopupRedeemView : PopupRedeemViewViewBase
{
}
