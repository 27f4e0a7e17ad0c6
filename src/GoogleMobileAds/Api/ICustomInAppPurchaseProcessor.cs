namespace GoogleMobileAds.Api {
    /// <summary>
    /// Represents a purchase processor that allows processing and resolution to be handled.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor {
        /// <summary>
        /// Receives each purchase and must resolve it.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
