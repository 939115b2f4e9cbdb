// Plain stand-in for the Windows Phone 8 native plug-in types (Stan's Assets WP8 Native), a service not rebuilt here; only dead code names them. Written for this project.
using System.Collections.Generic;

public class WP8ProductTemplate { }

public class WP8InAppPurchasesManager
{
    static readonly WP8InAppPurchasesManager _instance = new WP8InAppPurchasesManager();
    public static WP8InAppPurchasesManager instance { get { return _instance; } }
    public List<WP8ProductTemplate> products = new List<WP8ProductTemplate>();
}

public enum WP8PurchaseCodes { OK }

namespace WP8PopUps
{
    public static class PopUp
    {
        public static void ShowPreLoader(int timeout) { }
        public static void HidePreLoader() { }
    }
}
