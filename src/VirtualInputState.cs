/// <summary>
/// Input phases; None is 0, so an unset field reads None.
/// </summary>
public enum VirtualInputState
{
    None,
    Down,
    Up
}
