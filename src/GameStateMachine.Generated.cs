/*
 * Empty subclass whose constructor hands the view model and property name to its base.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStateMachine : GameStateMachineBase
{
    public GameStateMachine(ViewModel vm, string propertyName) : base(vm, propertyName)
    {
    }
}
