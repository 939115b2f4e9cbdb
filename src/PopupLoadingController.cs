/*
 * Opens and closes the loading popup by setting its Active flag. Close does not call the base
 * Close, so no other close steps run.
 */
using strange.extensions.command.impl;

public class PopupLoadingController : PopupLoadingControllerBase
{
    public override void InitializePopupLoading(PopupLoadingViewModel popupLoading)
	{
	}

    public override void Close(PopupViewModel popup)
    {
        popup.Active = false;
    }

    public override void Open(PopupLoadingViewModel popupLoading)
    {
        base.Open(popupLoading);
        popupLoading.Active = true;
    }
}
