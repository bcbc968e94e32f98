namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface of an in-app purchase containing a product ID, which is a piece of metadata
    /// that relates to a product, such as a piece of virtual money that will be converted
    /// into a user's game. It also contains a method that will attempt to record the resolution
    /// of a purchase transaction.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id
        /// </summary>
        /// <value>Product id.</value>
        string ProductId { get; }

        /// <summary>
        /// Record the resolution of the given purchase transaction.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
