/*
 * Role object controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class RoleObjectController : RoleObjectControllerBase
{
	public override void InitializeRoleObject(RoleObjectViewModel roleObject)
	{
	}
}
