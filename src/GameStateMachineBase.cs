/*
 * Defines the game's four states and six triggers, each created on the first read of its property
 * and cached. Compose wires the graph: InitMap goes to Running on InitDone, and Running goes to
 * PauseGame on Pause or to EndGame on End. PauseGame only returns to Running on Continue. EndGame
 * goes back to InitMap on StartOver, or straight to Running on Revive. StartState is InitMap, so
 * every machine begins by setting up a map.
 */
using System.Collections.Generic;
using Invert.StateMachine;

/// <summary>
/// States of a run: the map is set up, then the game runs, pauses and ends; an ended game is
/// revived or started over from a new map.
/// </summary>
public class GameStateMachineBase : Invert.StateMachine.StateMachine
{
    private StateMachineTrigger _InitDone;
    private StateMachineTrigger _Pause;
    private StateMachineTrigger _End;
    private StateMachineTrigger _Continue;
    private StateMachineTrigger _StartOver;
    private StateMachineTrigger _Revive;
    private InitMap _InitMap;
    private Running _Running;
    private PauseGame _PauseGame;
    private EndGame _EndGame;

    public GameStateMachineBase(ViewModel vm, string propertyName) : base(vm, propertyName)
    {
    }

    /// <summary>
    /// Read through the InitMap property, so asking for the start state also creates that state if
    /// it does not exist yet.
    /// </summary>
    public override State StartState
    {
        get { return this.InitMap; }
    }

    public virtual StateMachineTrigger InitDone
    {
        get
        {
            // Each trigger is built with this machine and a name. The names repeat the strings
            // given to the transitions in Compose.
            if (_InitDone == null) _InitDone = new StateMachineTrigger(this, "InitDone");
            return _InitDone;
        }
    }

    public virtual StateMachineTrigger Pause
    {
        get
        {
            if (_Pause == null) _Pause = new StateMachineTrigger(this, "Pause");
            return _Pause;
        }
    }

    public virtual StateMachineTrigger End
    {
        get
        {
            if (_End == null) _End = new StateMachineTrigger(this, "End");
            return _End;
        }
    }

    public virtual StateMachineTrigger Continue
    {
        get
        {
            if (_Continue == null) _Continue = new StateMachineTrigger(this, "Continue");
            return _Continue;
        }
    }

    public virtual StateMachineTrigger StartOver
    {
        get
        {
            if (_StartOver == null) _StartOver = new StateMachineTrigger(this, "StartOver");
            return _StartOver;
        }
    }

    public virtual StateMachineTrigger Revive
    {
        get
        {
            if (_Revive == null) _Revive = new StateMachineTrigger(this, "Revive");
            return _Revive;
        }
    }

    public virtual InitMap InitMap
    {
        get
        {
            if (_InitMap == null) _InitMap = new InitMap();
            return _InitMap;
        }
    }

    public virtual Running Running
    {
        get
        {
            if (_Running == null) _Running = new Running();
            return _Running;
        }
    }

    public virtual PauseGame PauseGame
    {
        get
        {
            if (_PauseGame == null) _PauseGame = new PauseGame();
            return _PauseGame;
        }
    }

    public virtual EndGame EndGame
    {
        get
        {
            if (_EndGame == null) _EndGame = new EndGame();
            return _EndGame;
        }
    }

    public override void Compose(List<State> states)
    {
        // The base part runs before any state is wired. States are appended in the order InitMap,
        // Running, PauseGame, EndGame.
        base.Compose(states);
        this.InitMap.InitDone = new StateTransition("InitDone", this.InitMap, this.Running);
        this.InitMap.Transitions.Add(this.InitMap.InitDone);
        this.InitMap.StateMachine = this;
        states.Add(this.InitMap);
        // PauseGame gets no End transition, so ending a paused game takes Continue back to Running
        // first.
        this.Running.Pause = new StateTransition("Pause", this.Running, this.PauseGame);
        this.Running.Transitions.Add(this.Running.Pause);
        this.Running.End = new StateTransition("End", this.Running, this.EndGame);
        this.Running.Transitions.Add(this.Running.End);
        this.Running.StateMachine = this;
        states.Add(this.Running);
        this.PauseGame.Continue = new StateTransition("Continue", this.PauseGame, this.Running);
        this.PauseGame.Transitions.Add(this.PauseGame.Continue);
        this.PauseGame.StateMachine = this;
        states.Add(this.PauseGame);
        // StartOver leads through InitMap again, so InitDone must fire once more before the game
        // runs. Revive skips the map setup and returns to Running directly.
        this.EndGame.StartOver = new StateTransition("StartOver", this.EndGame, this.InitMap);
        this.EndGame.Transitions.Add(this.EndGame.StartOver);
        this.EndGame.Revive = new StateTransition("Revive", this.EndGame, this.Running);
        this.EndGame.Transitions.Add(this.EndGame.Revive);
        this.EndGame.StateMachine = this;
        states.Add(this.EndGame);
    }
}
