/*
 * Selecting a small pet item opens the pet info popup with its owner flag, its id and a fixed
 * title.
 */
using strange.extensions.command.impl;

public class ItemPetSmallController : ItemPetSmallControllerBase
{
	public override void InitializeItemPetSmall(ItemPetSmallViewModel itemPetSmall)
	{
	}
	
	public override void Select(ItemPetSmallViewModel itemPetSmall)
	{			
		base.Select(itemPetSmall);
		PopupPetInfoView.Show
		(
			itemPetSmall.Owner, 
			itemPetSmall.Id, 
			"Pet Info"
		);
	}
}
