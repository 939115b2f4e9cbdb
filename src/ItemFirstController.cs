/*
 * Handles a click on an in-game prop. Every click uses the prop and commits the prop table. Id 5
 * also deactivates the item, plays a sound and sets the character flying before that.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class ItemFirstController : ItemFirstControllerBase
{
	public override void InitializeItemFirst(ItemFirstViewModel itemFirst)
	{
	}

	public override void Click(ItemFirstViewModel itemFirst)
	{
		base.Click(itemFirst);
		Debug.Log(itemFirst.Id);

		switch (itemFirst.Id)
		{
			case 5:
			{
				itemFirst.Active = false;
				STSound.Instance.Play_r_star_fly();
				CharacterAvatarView.Instance.Character.Flying = true;
				break;
			}
		}
		// Any id reaches this point, including those with no case in the switch.
		StPropTable.Instance.UseProp(itemFirst.Id);
		StPropTable.Commit();
	}
}
