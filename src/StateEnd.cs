/// <summary>
/// End-of-run states held by PopupEndGameViewModel.State; None is 0.
/// </summary>
public enum StateEnd
{
    None,
    Counter
}
