/*
 * Avatar controller with an empty initialization override and no other behavior of its own.
 */
using strange.extensions.command.impl;

public class AvatarController : AvatarControllerBase
{
    public override void InitializeAvatar(AvatarViewModel avatar)
    {
    }
}
