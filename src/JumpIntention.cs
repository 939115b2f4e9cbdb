/// <summary>
/// Jump intentions are Idle, Jump, Slide and StandUp; Idle is the default.
/// </summary>
public enum JumpIntention
{
    Idle,
    Jump,
    Slide,
    StandUp
}
