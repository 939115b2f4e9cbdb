/*
 * Button bar controller whose only member, the initialization override, does nothing.
 */
using strange.extensions.command.impl;

public class ButtonBarController : ButtonBarControllerBase
{
    public override void InitializeButtonBar(ButtonBarViewModel buttonBar)
    {
    }
}
