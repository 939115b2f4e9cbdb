/// <summary>
/// Horizontal anchor for LabelNumberViewModel.HorizontalPivot, with Left as the default.
/// </summary>
public enum Pivot
{
    Left,
    Center,
    Right
}
