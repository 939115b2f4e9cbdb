/*
 * Defines the runner's three movement states and the three triggers that move between them. Each
 * object is created on the first read of its property and cached in the matching field. Compose
 * wires the graph: Idle leaves by GoLeft or GoRight, MoveLeft by Stop or GoRight, and MoveRight by
 * Stop or GoLeft. So no state has a transition to itself, and Idle has no Stop. StartState is
 * Idle. Compose and StartState go through the virtual properties, so a subclass that overrides a
 * state property gets its own instance wired in.
 */
using System.Collections.Generic;
using Invert.StateMachine;

/// <summary>
/// Movement states of the runner: standing, moving left or moving right, each reachable from the
/// other two.
/// </summary>
public class CharacterMovementStateMachineBase : Invert.StateMachine.StateMachine
{
    private StateMachineTrigger _GoLeft;
    private StateMachineTrigger _GoRight;
    private StateMachineTrigger _Stop;
    private Idle _Idle;
    private MoveLeft _MoveLeft;
    private MoveRight _MoveRight;

    public CharacterMovementStateMachineBase(ViewModel vm, string propertyName) : base(vm, propertyName)
    {
    }

    public override State StartState
    {
        get { return this.Idle; }
    }

    public virtual StateMachineTrigger GoLeft
    {
        get
        {
            // Passing this ties the trigger to this machine. The name given here is the same
            // string used for the GoLeft transitions in Compose.
            if (_GoLeft == null) _GoLeft = new StateMachineTrigger(this, "GoLeft");
            return _GoLeft;
        }
    }

    public virtual StateMachineTrigger GoRight
    {
        get
        {
            if (_GoRight == null) _GoRight = new StateMachineTrigger(this, "GoRight");
            return _GoRight;
        }
    }

    public virtual StateMachineTrigger Stop
    {
        get
        {
            if (_Stop == null) _Stop = new StateMachineTrigger(this, "Stop");
            return _Stop;
        }
    }

    public virtual Idle Idle
    {
        get
        {
            if (_Idle == null) _Idle = new Idle();
            return _Idle;
        }
    }

    public virtual MoveLeft MoveLeft
    {
        get
        {
            if (_MoveLeft == null) _MoveLeft = new MoveLeft();
            return _MoveLeft;
        }
    }

    public virtual MoveRight MoveRight
    {
        get
        {
            if (_MoveRight == null) _MoveRight = new MoveRight();
            return _MoveRight;
        }
    }

    public override void Compose(List<State> states)
    {
        // The base runs first. Each state then gets its transition fields, its Transitions entries
        // and its StateMachine back-link before it is added to states, so this method never lists
        // a half-wired state.
        base.Compose(states);
        this.Idle.GoLeft = new StateTransition("GoLeft", this.Idle, this.MoveLeft);
        this.Idle.Transitions.Add(this.Idle.GoLeft);
        this.Idle.GoRight = new StateTransition("GoRight", this.Idle, this.MoveRight);
        this.Idle.Transitions.Add(this.Idle.GoRight);
        this.Idle.StateMachine = this;
        states.Add(this.Idle);
        this.MoveLeft.Stop = new StateTransition("Stop", this.MoveLeft, this.Idle);
        this.MoveLeft.Transitions.Add(this.MoveLeft.Stop);
        this.MoveLeft.GoRight = new StateTransition("GoRight", this.MoveLeft, this.MoveRight);
        this.MoveLeft.Transitions.Add(this.MoveLeft.GoRight);
        this.MoveLeft.StateMachine = this;
        states.Add(this.MoveLeft);
        this.MoveRight.Stop = new StateTransition("Stop", this.MoveRight, this.Idle);
        this.MoveRight.Transitions.Add(this.MoveRight.Stop);
        this.MoveRight.GoLeft = new StateTransition("GoLeft", this.MoveRight, this.MoveLeft);
        this.MoveRight.Transitions.Add(this.MoveRight.GoLeft);
        this.MoveRight.StateMachine = this;
        states.Add(this.MoveRight);
    }
}
