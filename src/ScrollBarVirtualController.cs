/*
 * Virtual scroll bar controller with an empty initialization override only.
 */
using strange.extensions.command.impl;

public class ScrollBarVirtualController : ScrollBarVirtualControllerBase
{
    public override void InitializeScrollBarVirtual(ScrollBarVirtualViewModel scrollBarVirtual)
    {
    }
}
