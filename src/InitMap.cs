/*
 * A state with a single exit, InitDone, whose private helper passes that transition to the base
 * Transition method.
 */
using UnityEngine;

public class InitMap : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _InitDone;
	
	public virtual Invert.StateMachine.StateTransition InitDone
	{
		get { return _InitDone; }
		set { _InitDone = value; }
	}
	
	public override string Name
	{
		get
		{
			return "InitMap";
		}
	}
	
	private void InitDoneTransition()
	{
		Transition(InitDone);
	}
}
