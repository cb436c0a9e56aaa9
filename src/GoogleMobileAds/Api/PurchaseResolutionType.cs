using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The purchase resolution type.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase was cancelled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase could not be completed because the product id is invalid.
        /// </summary>
        InvalidProduct
    }
}
