/*
 * Declares one callback that receives a custom in-app purchase to process.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchaseProcessor
    {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
