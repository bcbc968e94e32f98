namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Get the ID of the product corresponding to the in-app purchase. The product id is 
        /// the same as Google Play's listing.
        /// </summary>
        /// <value>The Id of the product.</value>
        string ProductId { get; }

        /// <summary>
        /// Indicate whether the in-app purchase has been finished.
        /// You should call this function once you have granted the entitlement to the user.
        /// </summary>
        void FinishPurchase();
    }
}
