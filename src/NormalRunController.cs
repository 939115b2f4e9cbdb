/*
 * Restores Unity's time scale to 1 whenever a normal run initializes.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class NormalRunController : NormalRunControllerBase
{
	public override void InitializeNormalRun(NormalRunViewModel normalRun)
	{
		Time.timeScale = 1;
	}
}
