/*
 * Defines the game-level states Running, PauseGame and EndGame as state classes that hold their
 * outgoing transitions. Running can leave by Pause or End, PauseGame only by Continue, and EndGame
 * by StartOver or Revive. Each private helper reads its transition through the virtual property
 * and passes it to the base Transition method.
 */
using UnityEngine;

public class Running : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _Pause;
	private Invert.StateMachine.StateTransition _End;
	
	public virtual Invert.StateMachine.StateTransition Pause
	{
		get { return _Pause; }
		set { _Pause = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition End
	{
		get { return _End; }
		set { _End = value; }
	}
	
	public override string Name
	{
		get
		{
			return "Running";
		}
	}
	
	private void PauseTransition()
	{
		Transition(Pause);
	}
	
	private void EndTransition()
	{
		Transition(End);
	}
}


public class PauseGame : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _Continue;
	
	public virtual Invert.StateMachine.StateTransition Continue
	{
		get { return _Continue; }
		set { _Continue = value; }
	}
	
	public override string Name
	{
		get
		{
			return "PauseGame";
		}
	}
	
	/// <summary>
	/// Continue is the only exit this class defines for PauseGame.
	/// </summary>
	private void ContinueTransition()
	{
		Transition(Continue);
	}
}


public class EndGame : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _StartOver;
	private Invert.StateMachine.StateTransition _Revive;
	
	public virtual Invert.StateMachine.StateTransition StartOver
	{
		get { return _StartOver; }
		set { _StartOver = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition Revive
	{
		get { return _Revive; }
		set { _Revive = value; }
	}
	
	public override string Name
	{
		get
		{
			return "EndGame";
		}
	}
	
	private void StartOverTransition()
	{
		Transition(StartOver);
	}
	
	private void ReviveTransition()
	{
		Transition(Revive);
	}
}
