/*
 * Adds no behavior; its constructor passes the view model and property name to the base.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterJumpStateMachine : CharacterJumpStateMachineBase
{
    public CharacterJumpStateMachine(ViewModel vm, string propertyName) : base(vm, propertyName)
    {
    }
}
