// Stand-in for the uFrame 1.x runtime (Invert.StateMachine: states, transitions, triggers), written for this project.
using System.Collections.Generic;
using UniRx;

namespace Invert.StateMachine
{
    public abstract class State
    {
        readonly List<StateTransition> _transitions = new List<StateTransition>();
        public abstract string Name { get; }
        public StateMachine StateMachine { get; set; }
        public List<StateTransition> Transitions { get { return _transitions; } }
        public void Transition(StateTransition transition) { if (transition != null && StateMachine != null) StateMachine.Transition(transition); }
    }

    public class StateTransition
    {
        public StateTransition(string name, State from, State to) { Name = name; From = from; To = to; }
        public string Name;
        public State From;
        public State To;
    }

    public class StateMachineTrigger : IObserver<Unit>
    {
        readonly StateMachine _stateMachine;
        public StateMachineTrigger(StateMachine stateMachine, string name) { _stateMachine = stateMachine; Name = name; }
        public string Name { get; private set; }
        public void OnNext(Unit value) { _stateMachine.Trigger(Name); }
        public void OnError(System.Exception error) { }
        public void OnCompleted() { }
    }

    // A P<State>: composed on first use (the generated subclass's members are not ready in this constructor),
    // starting in StartState; a trigger moves it along the current state's transition of that name, if any.
    public abstract class StateMachine : P<State>
    {
        readonly List<State> _states = new List<State>();
        bool _composed;

        public StateMachine(ViewModel owner, string propertyName) : base(owner, propertyName) { }

        public abstract State StartState { get; }
        public List<State> States { get { EnsureComposed(); return _states; } }
        public virtual void Compose(List<State> states) { }

        void EnsureComposed()
        {
            if (_composed) return;
            _composed = true;
            Compose(_states);
            SetValueSilently(StartState);
        }

        public override State Value
        {
            get { EnsureComposed(); return base.Value; }
            set { EnsureComposed(); base.Value = value; }
        }

        public void Trigger(string name)
        {
            var current = Value;
            if (current == null) return;
            foreach (var t in current.Transitions)
                if (t.Name == name) { Value = t.To; return; }
        }

        public void Transition(StateTransition transition)
        {
            if (transition != null && transition.From == Value) Value = transition.To;
        }
    }
}
