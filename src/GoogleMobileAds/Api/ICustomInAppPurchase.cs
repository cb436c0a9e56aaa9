/*
 * Exposes a purchase's product id and records how that purchase resolved.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId {get;}
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
