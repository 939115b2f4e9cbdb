/// <summary>
/// Axes a virtual scroll bar can run along; Vertical is 0.
/// </summary>
public enum ScrollType
{
    Vertical,
    Horizontal
}
