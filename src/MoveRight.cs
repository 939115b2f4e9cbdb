/*
 * A state named MoveRight with two exits, Stop and GoLeft. Each private helper reads its
 * transition through the virtual property and passes it to the base Transition method.
 */
using UnityEngine;

public class MoveRight : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _Stop;
	private Invert.StateMachine.StateTransition _GoLeft;
	
	public virtual Invert.StateMachine.StateTransition Stop
	{
		get { return _Stop; }
		set { _Stop = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition GoLeft
	{
		get { return _GoLeft; }
		set { _GoLeft = value; }
	}
	
	public override string Name
	{
		get
		{
			return "MoveRight";
		}
	}
	
	private void StopTransition()
	{
		Transition(Stop);
	}
	
	private void GoLeftTransition()
	{
		Transition(GoLeft);
	}
}
