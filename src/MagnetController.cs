/*
 * Magnet controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class MagnetController : MagnetControllerBase
{
	public override void InitializeMagnet(MagnetViewModel magnet)
	{
	}
}
