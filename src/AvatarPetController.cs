/*
 * Pet avatar controller with an empty initialization override and nothing else defined.
 */
using strange.extensions.command.impl;

public class AvatarPetController : AvatarPetControllerBase
{
    public override void InitializeAvatarPet(AvatarPetViewModel avatarPet)
    {
    }
}
