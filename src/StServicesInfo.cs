/// <summary>
/// Exposes a fixed base address through the read-only MoreGame property.
/// </summary>
public class StServicesInfo
{
	private const string BaseUrl = "http://games.example/";

	public static string MoreGame
	{
		get
		{
			return BaseUrl;
		}
	}
}
