/*
 * Down and Up set the virtual input's State to match, each after its base handler runs.
 */
using strange.extensions.command.impl;

public class VirtualInputController : VirtualInputControllerBase
{
	public override void InitializeVirtualInput(VirtualInputViewModel virtualInput)
	{
	}

	public override void Down(VirtualInputViewModel virtualInput)
	{
		base.Down(virtualInput);
		virtualInput.State = VirtualInputState.Down;
	}

	public override void Up(VirtualInputViewModel virtualInput)
	{
		base.Up(virtualInput);
		virtualInput.State = VirtualInputState.Up;
	}
}
