/*
 * Declares four character states: NoJump, DoJump, InTheAir and DoSlide. Each keeps its outgoing
 * transitions in private fields exposed through overridable properties, and each reports a fixed
 * Name string. Each private helper passes its matching transition to the base Transition method.
 * Nothing in these classes assigns the transitions; they are set from outside through the property
 * setters.
 */
using UnityEngine;

/// <summary>
/// This state has three outgoing transitions, JumpExpected, LeftGround and SlideExpected, the most
/// of the four states here.
/// </summary>
public class NoJump : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _JumpExpected;
	private Invert.StateMachine.StateTransition _LeftGround;
	private Invert.StateMachine.StateTransition _SlideExpected;
	
	public virtual Invert.StateMachine.StateTransition JumpExpected
	{
		get { return _JumpExpected; }
		set { _JumpExpected = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition LeftGround
	{
		get { return _LeftGround; }
		set { _LeftGround = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition SlideExpected
	{
		get { return _SlideExpected; }
		set { _SlideExpected = value; }
	}
	
	public override string Name
	{
		get
		{
			return "NoJump";
		}
	}
	
	/// <summary>
	/// The helper reads through the virtual property, not the field, so a subclass that overrides
	/// JumpExpected changes the transition taken here.
	/// </summary>
	private void JumpExpectedTransition()
	{
		Transition(JumpExpected);
	}
	
	private void LeftGroundTransition()
	{
		Transition(LeftGround);
	}
	
	private void SlideExpectedTransition()
	{
		Transition(SlideExpected);
	}
}


/// <summary>
/// LeftGround is its only outgoing transition.
/// </summary>
public class DoJump : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _LeftGround;
	
	public virtual Invert.StateMachine.StateTransition LeftGround
	{
		get { return _LeftGround; }
		set { _LeftGround = value; }
	}
	
	public override string Name
	{
		get
		{
			return "DoJump";
		}
	}
	
	private void LeftGroundTransition()
	{
		Transition(LeftGround);
	}
}


/// <summary>
/// Landed and JumpExpected are its two outgoing transitions.
/// </summary>
public class InTheAir : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _Landed;
	private Invert.StateMachine.StateTransition _JumpExpected;
	
	public virtual Invert.StateMachine.StateTransition Landed
	{
		get { return _Landed; }
		set { _Landed = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition JumpExpected
	{
		get { return _JumpExpected; }
		set { _JumpExpected = value; }
	}
	
	public override string Name
	{
		get
		{
			return "InTheAir";
		}
	}
	
	private void LandedTransition()
	{
		Transition(Landed);
	}
	
	private void JumpExpectedTransition()
	{
		Transition(JumpExpected);
	}
}


/// <summary>
/// JumpExpected and Standup are its two outgoing transitions.
/// </summary>
public class DoSlide : Invert.StateMachine.State
{
	private Invert.StateMachine.StateTransition _JumpExpected;
	private Invert.StateMachine.StateTransition _Standup;
	
	public virtual Invert.StateMachine.StateTransition JumpExpected
	{
		get { return _JumpExpected; }
		set { _JumpExpected = value; }
	}
	
	public virtual Invert.StateMachine.StateTransition Standup
	{
		get { return _Standup; }
		set { _Standup = value; }
	}
	
	public override string Name
	{
		get
		{
			return "DoSlide";
		}
	}
	
	private void JumpExpectedTransition()
	{
		Transition(JumpExpected);
	}
	
	private void StandupTransition()
	{
		Transition(Standup);
	}
}
