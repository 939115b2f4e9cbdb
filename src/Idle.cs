/*
 * A state named Idle with two settable transitions. Its private helpers fire GoLeft or GoRight
 * through the base Transition method.
 */
using Invert.StateMachine;
using UnityEngine;

public class Idle : State
{
	StateTransition _GoLeft;
	StateTransition _GoRight;
	public virtual StateTransition GoLeft { get { return _GoLeft; } set { _GoLeft = value; } }
	public virtual StateTransition GoRight { get { return _GoRight; } set { _GoRight = value; } }

	public override string Name
	{
		get { return "Idle"; }
	}

	private void GoLeftTransition()
	{
		Transition(GoLeft); }

	private void GoRightTransition()
	{
		Transition(GoRight); }
}
