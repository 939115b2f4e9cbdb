/// <summary>
/// The four move types are None, Slide, Appear and Zoom; None is the default.
/// </summary>
public enum MoveType
{
    None,
    Slide,
    Appear,
    Zoom
}
