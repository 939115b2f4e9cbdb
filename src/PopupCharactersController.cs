/*
 * Loading the characters popup runs Load on every item it holds, so each item refreshes in turn.
 */
using strange.extensions.command.impl;

public class PopupCharactersController : PopupCharactersControllerBase
{
	public override void InitializePopupCharacters(PopupCharactersViewModel popupCharacters)
	{
	}

	public override void Load(PopupCharactersViewModel popupCharacters)
	{
		base.Load(popupCharacters);
		foreach (var item in popupCharacters.Items)
		{
			ExecuteCommand (item.Load);
		}
	}
}
