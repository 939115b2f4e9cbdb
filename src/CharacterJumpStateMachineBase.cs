/*
 * Defines the runner's jump states and triggers, each created lazily on first access, and wires
 * them into transitions in Compose. The machine starts in NoJump. Each state gets its outgoing
 * transitions and a reference back to this machine. Compose appends every state once to the list
 * it receives.
 */
using System.Collections.Generic;
using Invert.StateMachine;

/// <summary>
/// Jump states of the runner: on the ground, jumping, in the air and sliding. A jump is possible
/// from the ground, from the air and out of a slide.
/// </summary>
public class CharacterJumpStateMachineBase : Invert.StateMachine.StateMachine
{
    /// <summary>
    /// Triggers and states are created on the first read of their property and reused afterwards.
    /// </summary>
    private StateMachineTrigger _JumpExpected;
    private StateMachineTrigger _LeftGround;
    private StateMachineTrigger _SlideExpected;
    private StateMachineTrigger _Landed;
    private StateMachineTrigger _Standup;
    private NoJump _NoJump;
    private DoJump _DoJump;
    private InTheAir _InTheAir;
    private DoSlide _DoSlide;

    public CharacterJumpStateMachineBase(ViewModel vm, string propertyName) : base(vm, propertyName)
    {
    }

    public override State StartState
    {
        get { return this.NoJump; }
    }

    public virtual StateMachineTrigger JumpExpected
    {
        get
        {
            // Each trigger carries the same name that Compose gives the matching transitions.
            if (_JumpExpected == null) _JumpExpected = new StateMachineTrigger(this, "JumpExpected");
            return _JumpExpected;
        }
    }

    public virtual StateMachineTrigger LeftGround
    {
        get
        {
            if (_LeftGround == null) _LeftGround = new StateMachineTrigger(this, "LeftGround");
            return _LeftGround;
        }
    }

    public virtual StateMachineTrigger SlideExpected
    {
        get
        {
            if (_SlideExpected == null) _SlideExpected = new StateMachineTrigger(this, "SlideExpected");
            return _SlideExpected;
        }
    }

    public virtual StateMachineTrigger Landed
    {
        get
        {
            if (_Landed == null) _Landed = new StateMachineTrigger(this, "Landed");
            return _Landed;
        }
    }

    public virtual StateMachineTrigger Standup
    {
        get
        {
            if (_Standup == null) _Standup = new StateMachineTrigger(this, "Standup");
            return _Standup;
        }
    }

    public virtual NoJump NoJump
    {
        get
        {
            if (_NoJump == null) _NoJump = new NoJump();
            return _NoJump;
        }
    }

    public virtual DoJump DoJump
    {
        get
        {
            if (_DoJump == null) _DoJump = new DoJump();
            return _DoJump;
        }
    }

    public virtual InTheAir InTheAir
    {
        get
        {
            if (_InTheAir == null) _InTheAir = new InTheAir();
            return _InTheAir;
        }
    }

    public virtual DoSlide DoSlide
    {
        get
        {
            if (_DoSlide == null) _DoSlide = new DoSlide();
            return _DoSlide;
        }
    }

    public override void Compose(List<State> states)
    {
        base.Compose(states);
        // From the ground the runner can jump, leave the ground or slide.
        this.NoJump.JumpExpected = new StateTransition("JumpExpected", this.NoJump, this.DoJump);
        this.NoJump.Transitions.Add(this.NoJump.JumpExpected);
        this.NoJump.LeftGround = new StateTransition("LeftGround", this.NoJump, this.InTheAir);
        this.NoJump.Transitions.Add(this.NoJump.LeftGround);
        this.NoJump.SlideExpected = new StateTransition("SlideExpected", this.NoJump, this.DoSlide);
        this.NoJump.Transitions.Add(this.NoJump.SlideExpected);
        this.NoJump.StateMachine = this;
        // The list receives the states in the order NoJump, DoJump, InTheAir, DoSlide.
        states.Add(this.NoJump);
        // A jump can only lead on to InTheAir; landing is reached from there. The shortest cycle
        // is therefore NoJump, DoJump, InTheAir, NoJump.
        this.DoJump.LeftGround = new StateTransition("LeftGround", this.DoJump, this.InTheAir);
        this.DoJump.Transitions.Add(this.DoJump.LeftGround);
        this.DoJump.StateMachine = this;
        states.Add(this.DoJump);
        // In the air the runner can land or jump again. For example, DoJump, InTheAir,
        // JumpExpected to DoJump, LeftGround to InTheAir, then Landed returns to NoJump.
        this.InTheAir.Landed = new StateTransition("Landed", this.InTheAir, this.NoJump);
        this.InTheAir.Transitions.Add(this.InTheAir.Landed);
        this.InTheAir.JumpExpected = new StateTransition("JumpExpected", this.InTheAir, this.DoJump);
        this.InTheAir.Transitions.Add(this.InTheAir.JumpExpected);
        this.InTheAir.StateMachine = this;
        states.Add(this.InTheAir);
        // A slide ends either by Standup back to NoJump or by a jump. DoSlide has no LeftGround
        // transition.
        this.DoSlide.JumpExpected = new StateTransition("JumpExpected", this.DoSlide, this.DoJump);
        this.DoSlide.Transitions.Add(this.DoSlide.JumpExpected);
        this.DoSlide.Standup = new StateTransition("Standup", this.DoSlide, this.NoJump);
        this.DoSlide.Transitions.Add(this.DoSlide.Standup);
        this.DoSlide.StateMachine = this;
        states.Add(this.DoSlide);
    }
}
