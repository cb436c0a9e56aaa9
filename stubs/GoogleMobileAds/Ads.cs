// Stand-in for the Google Mobile Ads plugin's ad classes: no ad network is reached; a shown ad
// is a printed line.
using System;

namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class BannerView {
		readonly string adUnitId;
		readonly Enum position;

		// The plugin's AdPosition lives with the game in src/, which builds on this library, so
		// the position comes in as its enum value.
		public BannerView (string adUnitId, AdSize adSize, Enum position) {
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ("Banner " + adUnitId + " shown at " + position);
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			Console.WriteLine ("Interstitial " + adUnitId + " shown");
			loaded = false;
		}

		// Releases the ad; it can no longer be shown.
		public void Destroy () {
			loaded = false;
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
