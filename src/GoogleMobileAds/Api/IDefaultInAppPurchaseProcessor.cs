namespace GoogleMobileAds.Api {
    /// <summary>
    /// Represents a default purchase processor that handles the simpler case of
    /// processing and allowing automatic resolution of in app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        /// <summary>
        /// Decides, by SKU, whether a purchase counts as valid.
        /// </summary>
        bool IsValidPurchase(string sku);
        /// <summary>
        /// The app's Android public key.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
