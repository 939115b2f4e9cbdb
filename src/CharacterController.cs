/*
 * Watches each character's jump state. On entering DoJump, it counts the jump and locks jumping
 * for 100 ms through a UniRx timer. Impulse presses the second virtual input after the base action
 * runs.
 */
using Invert.StateMachine;
using strange.extensions.command.impl;
using UniRx;

public class CharacterController : CharacterControllerBase
{
	public override void InitializeCharacter(CharacterViewModel character)
	{
		character.JumpStateProperty.Subscribe(state => 
		{ 
			JumpStateChanged(character, state); 
		});
	}

	private void JumpStateChanged(CharacterViewModel character, State state)
	{
		if (state is DoJump)
		{
			// A timer starts on every DoJump, so a second jump inside the 100 ms clears the lock
			// when the first timer fires.
			character.JumpPerformed++;
			character.JumpLocked = true;
			Observable.Timer(System.TimeSpan.FromMilliseconds(100)).Subscribe(_ =>
			{ 
				character.JumpLocked = false;
			});
		}
	}
	
	public override void Impulse(CharacterViewModel character)
	{
		base.Impulse(character);
		// Index 1 must exist in VirtualInputs, so the list needs at least two entries.
		character.VirtualInputs[1].State = VirtualInputState.Down;
	}
}
