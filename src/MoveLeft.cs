/*
 * A state named MoveLeft with settable Stop and GoRight transitions. Its private helpers fire each
 * one through the base Transition method.
 */
using Invert.StateMachine;
using UnityEngine;

public class MoveLeft : State
{
	StateTransition _Stop;
	StateTransition _GoRight;
	public virtual StateTransition Stop { get { return _Stop; } set { _Stop = value; } }
	public virtual StateTransition GoRight { get { return _GoRight; } set { _GoRight = value; } }

	public override string Name
	{
		get { return "MoveLeft"; }
	}

	private void StopTransition()
	{
		Transition(Stop); }

	private void GoRightTransition()
	{
		Transition(GoRight); }
}
