/*
 * Declares a sku validity check, handling of completed purchase results, and an Android public
 * key.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        string AndroidPublicKey {get;}
    }
}
