using UnityEngine;

/// <summary>
/// A collection of common functions that are accessible from any other script.
/// </summary>
public class StUtil 
{
    /// <summary>
    /// Static fields are set once, when the class is first used.
    /// </summary>
    public static string DeviceIdUnique = SystemInfo.deviceUniqueIdentifier;
    public static string BundleId = "example.aacircle";
    public static string LinkGame = "http://games.example/php/click.php?id=103";
    /// <summary>
    /// Click To Link Rate
    /// </summary>
    public static void ClickRate()
    {
        Application.OpenURL(LinkGame);
    }
    public static void ClickFace()
    {
        Application.OpenURL("fb://page/000000000000000");
    }

    public static void ClickMore()
    {
        Application.OpenURL(StServicesInfo.MoreGame);
    }
}
