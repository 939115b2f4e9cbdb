/*
 * Background controller whose only member, the initialization override, does nothing.
 */
using strange.extensions.command.impl;

public class BackgroundController : BackgroundControllerBase
{
    public override void InitializeBackground(BackgroundViewModel background)
    {
    }
}
