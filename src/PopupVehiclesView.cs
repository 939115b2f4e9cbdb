/*
 * Vehicles popup view that adds nothing to its generated base class.
 */
using UnityEngine;

public class PopupVehiclesView : PopupVehiclesViewViewBase
{
}
