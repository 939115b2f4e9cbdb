/*
 * Toggles a pet's selection in a popup list so that at most one pet is selected. It then saves the
 * chosen id, or 0 when none is selected, and refreshes user info.
 */
using strange.extensions.command.impl;

public class ItemPetController : ItemPetControllerBase
{
	public override void InitializeItemPet(ItemPetViewModel itemPet)
	{
	}

	public override void ToggleSelect(ItemPetViewModel itemPet)
	{
		base.ToggleSelect(itemPet);
		
		// When selecting, every sibling is cleared first, this item included, and the flip below
		// then sets this one true.
		if(!itemPet.Selected)
		{
			foreach(var itemPetVM in itemPet.ParentPopupPets.ItemsPet)
			{
				itemPetVM.Selected = false;
			}
		}
		
		itemPet.Selected = !itemPet.Selected;        
		
		StPetTable.Data.PetSelected = (itemPet.Selected)?itemPet.Id:0;
		
		StPetTable.Instance.Commit();
		UserInfoView.Instance.ExecuteLoadInfo();
	}
}
