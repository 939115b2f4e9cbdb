/// <summary>
/// Horizontal intent of CharacterViewModel: Stop, Left or Right, with Stop as the default.
/// </summary>
public enum MovementIntention
{
    Stop,
    Left,
    Right
}
