namespace GoogleMobileAds.Api {
    /// <summary>
    /// Represents an in app purchase.
    /// </summary>
    public interface ICustomInAppPurchase {
        string ProductId { get; }
        /// <summary>
        /// Reports how this purchase ended.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
