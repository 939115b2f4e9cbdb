/*
 * Sets up the in-app purchase manager the first time this popup is enabled and listens for
 * finished purchase flows. A successful purchase either removes ads and reloads the current level,
 * or adds the matching diamond amount and shows an alert. User data is committed after every
 * success.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using UnionAssets.FLE;

public class PopupDiamondsView : PopupDiamondsViewViewBase
{
    public override void OnEnable()
    {
        base.OnEnable();

        // The listener is added only together with Init, so later enables do not register it
        // twice.
        if (SA_Singleton<UM_InAppPurchaseManager>.instance.IsInited) return;
        SA_Singleton<UM_InAppPurchaseManager>.instance.Init();
        SA_Singleton<UM_InAppPurchaseManager>.instance.addEventListener("on_purchase_flow_finished", OnPurchaseFinished);
    }


    private void OnPurchaseFinished(CEvent e)
    {
        var result = e.data as UM_PurchaseResult;

        if (result.isSuccess)
        {
            int gold = 0;
            switch (result.product.id)
            {
                case "mivonex.animerun2.removeads": StUserInfoTable.Data.RemoveAds = true;
                    Application.LoadLevel(Application.loadedLevelName);
                    break;

                case "mivonex.animerun2.diamond60": gold = 60;
                    break;

                case "mivonex.animerun2.diamond190": gold = 190;
                    break;

                case "mivonex.animerun2.diamond320": gold = 320;
                    break;   
                    
                case "mivonex.animerun2.diamond750": gold = 750;
                    break;

                case "mivonex.animerun2.diamond1980": gold = 1980;
                    break;

                case "mivonex.animerun2.diamond3802": gold = 3800;
                    break;                    
            }
            // Unlisted products and the ad removal leave gold at 0, so no diamonds or alert
            // follow, although the commit still runs.
            if (gold > 0)
            {
                StUserInfoTable.Data.Diamonds += gold;
                PopupAlertView.Alert(string.Format("You just buy {0} Diamonds.", gold));
            }
            StUserInfoTable.Commit();
        }
    }

}
