/*
 * Declares a platform banner client: events for load, load failure, opening, closing and leaving
 * the app, plus calls to create a banner at a size and position, load a request, show, hide and
 * destroy it.
 */
using System;
using UnityEngine;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    internal interface IBannerClient {
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        void LoadAd(AdRequest request);
        void ShowBannerView();
        void HideBannerView();
        void DestroyBannerView();
    }
}
