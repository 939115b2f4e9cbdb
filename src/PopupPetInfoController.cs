/*
 * Selecting in the pet info popup saves that pet id as selected and commits the pet table. It then
 * closes the info popup and reloads the pets popup.
 */
using strange.extensions.command.impl;

public class PopupPetInfoController : PopupPetInfoControllerBase
{
	public override void InitializePopupPetInfo(PopupPetInfoViewModel popupPetInfo)
	{
	}

    public override void Select(PopupPetInfoViewModel popupPetInfo)
    {
        base.Select(popupPetInfo);
        StPetTable.Data.PetSelected = popupPetInfo.Id;
        StPetTable.Instance.Commit();
        ExecuteCommand(popupPetInfo.Close);
        ExecuteCommand(PopupPetsView.Instance.PopupPets.Load);
    }
}
