namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The numbers are explicit, so reordering the members keeps each value unchanged.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure
        /// </summary>
        Failure = 0,

        /// <summary>
        /// Success
        /// </summary>
        Success = 1,

        /// <summary>
        /// Cancelled
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// Invalid Product
        /// </summary>
        InvalidProduct = 3,
    }
}
