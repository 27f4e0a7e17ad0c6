namespace GoogleMobileAds.Api {
    /// <summary>
    /// Represents the different ways of resolving an in app purchase.
    /// </summary>
    public enum PurchaseResolutionType {
        /// <summary>
        /// Failure is fixed at 0, and the other values count up from it.
        /// </summary>
        Failure = 0,
        Success,
        Cancelled,
        InvalidProduct
    }
}
