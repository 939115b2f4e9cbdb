/*
 * Sets Unity's time scale back to 1 when the main menu initializes, and passes the rating action
 * to StUtil.ClickRate.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class MainMenuController : MainMenuControllerBase
{
	public override void InitializeMainMenu(MainMenuViewModel mainMenu)
	{
		Time.timeScale = 1;
	}

	public override void Rating(MainMenuViewModel mainMenu)
	{
		base.Rating(mainMenu);
		StUtil.ClickRate();
	
	}
}
