namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for a custom in app purchase processor 
    /// which processes a purchase on the user's device.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Process an in-app purchase.
        /// </summary>
        /// <param name="purchase">The purchase to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
