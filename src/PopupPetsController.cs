/*
 * Drives the pets popup, which switches between an owned-pet list and an all-pets view. Load
 * rebuilds the owned list from the pet table, but only when the table's revision has moved since
 * the last rebuild. ToggleCurPet flips the view and, when showing all pets, fills Items with ids
 * counting down from PetInfoTable.NumPet. Close in the all-pets view only toggles back instead of
 * closing.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class PopupPetsController : PopupPetsControllerBase
{
	/// <summary>
	/// Revision seen at the last rebuild. Starting at -1 makes the first Load rebuild whenever the
	/// table revision is 0 or more.
	/// </summary>
	private int _revision = -1;
	public override void InitializePopupPets(PopupPetsViewModel popupPets)
	{
    }

    public override void Close(PopupViewModel popup)
    {
        var popupPets = (PopupPetsViewModel)popup;
        if (popupPets.ShowAllPet)
        {
            ToggleCurPet(popupPets);
        }
        else
        {
            base.Close(popup);
        }
    }

    public override void Load(PopupPetsViewModel popupPets)
	{
		base.Load(popupPets);

		// Example: if the last rebuild was at revision 4 and the table still reports 4, the list
		// is kept as is. Once the table reports 5, the next Load rebuilds.
		if (_revision >= StPetTable.Instance.Revision)
		{
			return;
		}
		_revision = StPetTable.Instance.Revision;

		// The list is cleared and rebuilt from scratch, so entries for pets no longer in the table
		// disappear.
		popupPets.ItemsPet.Clear();
		var stPet = StPetTable.Data;
		var petSelected = StPetTable.Data.PetSelected;

		popupPets.NumPet = PetInfoTable.NumPet;
		popupPets.CurPet = StPetTable.Data.NumPet;
		
		foreach (var pet in stPet.Data)
		{
			// Selected marks only the entry whose key equals PetSelected, so with PetSelected 0 no
			// real pet is marked.
			var petvm = new ItemPetViewModel(ItemPetController, true)
			{
				Id = pet.Key,
				Selected = pet.Key == petSelected
			};
			popupPets.ItemsPet.Add(petvm);
		}     
	}

    public override void ToggleCurPet(PopupPetsViewModel popupPets)
    {
        base.ToggleCurPet(popupPets);
        popupPets.ShowAllPet = !popupPets.ShowAllPet;
        if (popupPets.ShowAllPet)
        {
            var numPet = PetInfoTable.NumPet;
            // With NumPet 3 and three entries in Items, the ids become 3, 2 and 1. Each entry's
            // Owner records whether the pet table holds that id, and then its Load runs.
            foreach (var petvm in popupPets.Items)
            {
                petvm.Id = numPet--;
                petvm.Owner =  StPetTable.Data.HasPet(petvm.Id);
                ExecuteCommand(petvm.Load);
            }
        }
    }

    public override void RedeemPet(PopupPetsViewModel popupPets)
    {
        base.RedeemPet(popupPets);
    }
}
