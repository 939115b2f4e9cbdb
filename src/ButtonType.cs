/// <summary>
/// Two button kinds, None and Normal, with values 0 and 1.
/// </summary>
public enum ButtonType
{
    None,
    Normal
}
