namespace GoogleMobileAds.Api {
    /// <summary>
    /// Represents the result of an in app purchase attempt.
    /// </summary>
    public interface IInAppPurchaseResult {
        string ProductId { get; }
        /// <summary>
        /// Completes the purchase once it has been handled.
        /// </summary>
        void FinishPurchase();
    }
}
