// Stand-in for the ad plug-in's types that src/GoogleMobileAds names but does not hold. The ad
// service is not rebuilt and nothing in the game calls into it: these are plain types.
using System;

namespace GoogleMobileAds.Api {

	public class AdSize {
	}

	public class AdRequest {
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}
}
