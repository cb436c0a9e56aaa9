/*
 * Drives the ads object on the host's scripted clock and counts matching lines of captured console
 * output. It checks that the banner shows once after about a second and that the same ADS object
 * survives the switch to TestUI. It also checks that an interstitial is loaded from the eighth
 * crash on and shown on the eleventh.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ADSTests : Play {
	/// <summary>
	/// Counts the output lines that begin with start; Multiline makes ^ match at each line start,
	/// and start itself is read as a regex pattern.
	/// </summary>
	int Lines (string start) {
		return Regex.Matches (output.ToString (), "^" + start, RegexOptions.Multiline).Count;
	}

	[Fact]
	public void TheBannerShowsOnceAfterASecondAndTheAdsObjectLasts () {
		Start ("Logo");
		// The waits of 0.9 s and then 0.2 s straddle the one-second mark, so there is no banner
		// before it and exactly one after it.
		host.Wait (0.9f);
		Assert.Equal (0, Lines ("Banner"));
		host.Wait (0.2f);
		Assert.Equal (1, Lines ("Banner ca-app-pub-0000000000000000/1111111111 shown at Bottom"));
		GameObject ads = Find ("ADS");
		// Two more seconds pass the logo's switch to TestUI, which comes between 2.5 and 2.6 s;
		// the same ADS object must still be found and no second banner printed.
		host.Wait (2);
		Assert.Equal ("TestUI", Scene);
		Assert.Same (ads, Find ("ADS"));
		Assert.Equal (1, Lines ("Banner"));
	}

	[Fact]
	public void TheEighthDeathLoadsAnInterstitialAndTheEleventhShowsIt () {
		Start ("test");
		ADS ads = Find ("ADS").GetComponent<ADS> ();
		// Each pass crashes, checks the ad state for that death count, then presses Restart so the
		// next pass starts a fresh run.
		for (int death = 1; death <= 11; death++) {
			Crash ();
			Assert.Equal (death < 8, ads.interstitial == null);
			Assert.Equal (death >= 8 && death < 11, ads.interstitial != null && ads.interstitial.IsLoaded ());
			Assert.Equal (death == 11 ? 1 : 0, Lines ("Interstitial ca-app-pub-0000000000000000/0000000000 shown"));
			host.Press ("Restart");
		}
		// After the eleventh death, G and adsmeter are both back at 0.
		Assert.Equal (0, ads.G);
		Assert.Equal (0, ads.adsmeter);
	}
}
