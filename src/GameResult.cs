/// <summary>
/// Two static counters that every caller shares, both starting at zero.
/// </summary>
public class GameResult
{
	public static int Distance;
	public static int Bonus;
}
