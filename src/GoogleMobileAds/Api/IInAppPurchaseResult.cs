using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The StoreKitResponse interface.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// This finishes a purchase an unlocks it internally.
        /// </summary>
        void FinishPurchase ();

        /// <summary>
        /// Returns the product id of this instance.
        /// </summary>
        string ProductId {get;}
    }
}
