/*
 * Vehicles popup controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class PopupVehiclesController : PopupVehiclesControllerBase
{
    public override void InitializePopupVehicles(PopupVehiclesViewModel popupVehicles)
	{
	}
}
