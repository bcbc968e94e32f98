namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface defining a default processor of an in-app purchase
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Method being called when an in-app purchase is completed.
        /// </summary>
        /// <param name="result">The result of a completed in-app purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        
        /// <summary>
        /// Base64 encoded RSA public key.
        /// </summary>
        /// <value>Android public key.</value>
        string AndroidPublicKey { get; }
        
        /// <summary>
        /// Determines whether the specified in-app purchase, identified by its
        /// ID corresponding to the Google Play listing, is valid.
        /// </summary>
        /// <param name="sku">The Sku.</param>
        bool IsValidPurchase(string sku);
    }
}
