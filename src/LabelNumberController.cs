/*
 * Number label controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class LabelNumberController : LabelNumberControllerBase
{
	public override void InitializeLabelNumber(LabelNumberViewModel labelNumber)
	{
	}
}
