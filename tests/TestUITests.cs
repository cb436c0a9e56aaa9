/*
 * Drives the uGUI menu, TestUI, by pressing named controls and reading texts, animator flags,
 * toggles and saved keys. It shows the saved record, credits, language and sound, and loads the
 * level of the chosen tank. It keeps each tank or map pair exclusive, charges affordable purchases
 * once, and handles the panels, language, sound, store link and exit.
 */
using UnityEngine;
using Xunit;

public class TestUITests : Play {
	[Fact]
	public void TheMenuShowsWhatWasSaved () {
		// Three seconds is past the logo's switch to TestUI. Lang=1 puts the animator in RuLang,
		// and Volume=1 sets both sound toggles on with audio unmuted.
		Start ("Logo", "MaxScore=42 Money=100 Lang=1 Volume=1");
		host.Wait (3);
		string screen = host.Look ();
		Assert.Contains ("MaxScore: Max Score :42", screen);
		Assert.Contains ("CreditENG: Credits:100", screen);
		Assert.Contains ("TestUI animator: RuLang", screen);
		Assert.Contains ("VolumeEN: True", screen);
		Assert.Contains ("VolumeRU: True", screen);
		Assert.False (GameObject.Find ("TestUI").GetComponent<AudioSource> ().mute);

		// Volume=0 sets both toggles off and mutes the menu's audio.
		Start ("Logo", "Volume=0");
		host.Wait (3);
		screen = host.Look ();
		Assert.Contains ("VolumeEN: False", screen);
		Assert.Contains ("VolumeRU: False", screen);
		Assert.True (GameObject.Find ("TestUI").GetComponent<AudioSource> ().mute);
	}

	[Fact]
	public void PlayLoadsTheLevelOfTheChosenTank () {
		Start ("TestUI");
		// Battle opens the battle panel by setting IsOpen; choosing Elc and the green map and
		// pressing Play loads test and saves Tank 1 and Map 1.
		host.Press ("Battle");
		Assert.True (Flag ("TestUI", "IsOpen"));
		host.Press ("ElcT");
		host.Press ("GreenM");
		host.Press ("Play");
		Assert.Equal ("test", Scene);
		Assert.Equal (1, Saved ("Tank"));
		Assert.Equal (1, Saved ("Map"));
	}

	[Fact]
	public void TankAndMapTogglesClearTheirPartner () {
		Start ("TestUI");
		// Each tank or map pair, in both the RU and plain control sets, is exclusive: pressing one
		// clears its partner.
		host.Press ("LuchsTRU");
		host.Press ("ElcTRU");
		Assert.Contains ("LuchsTRU: False", host.Look ());
		host.Press ("GreenMRU");
		host.Press ("SandMRU");
		Assert.Contains ("GreenMRU: False", host.Look ());
		host.Press ("SandM");
		host.Press ("GreenM");
		Assert.Contains ("SandM: False", host.Look ());
		Assert.Equal (1, Saved ("Map"));
		host.Press ("ElcT");
		host.Press ("LuchsT");
		Assert.Contains ("ElcT: False", host.Look ());
		// With Luchs chosen last, Play loads test rot instead of test.
		host.Press ("Play");
		Assert.Equal ("test rot", Scene);
	}

	[Fact]
	public void PurchasesNeedTheirPriceAndAreChargedOnce () {
		Start ("TestUI", "Money=400");
		// With 400 credits neither purchase goes through: the credits are unchanged and no Buy
		// flag is set.
		host.Press ("BuyLuchs");
		host.Press ("SandBuy");
		Assert.Equal ("Credits:400", Text ("CreditENG"));
		Assert.False (Flag ("TestUI", "BuyLuchs") || Flag ("TestUI", "BuySand"));

		Start ("TestUI", "Money=1300");
		// A second press does not charge again: Luchs takes 1300 down to 550 and Sand takes 550
		// down to 50. The flags survive Battle, and both check keys are saved as 1.
		host.Press ("BuyLuchs");
		host.Press ("BuyLuchs");
		Assert.Equal ("Credits:550", Text ("CreditENG"));
		host.Press ("SandBuy");
		host.Press ("SandBuy");
		Assert.Equal ("Credits:50", Text ("CreditENG"));
		Assert.True (Flag ("TestUI", "BuyLuchs") && Flag ("TestUI", "BuySand"));
		host.Press ("Battle");
		Assert.True (Flag ("TestUI", "BuyLuchs") && Flag ("TestUI", "BuySand"));
		Assert.Equal (50, Saved ("Money"));
		Assert.Equal (1, Saved ("PriceLuchCheck"));
		Assert.Equal (1, Saved ("PriceSandCheck"));
	}

	[Fact]
	public void PanelsLanguageSoundStoreLinkAndExit () {
		Start ("TestUI");
		// Achieve and GoogleLogin open their panels through their animator flags.
		host.Press ("Achieve");
		host.Press ("GoogleLogin");
		Assert.True (Flag ("TestUI", "AchieveOpen") && Flag ("TestUI", "GoogleLoginAnim"));
		// RUS sets RuLang and saves Lang 1; ENG clears it and saves Lang 0.
		host.Press ("RUS");
		Assert.True (Flag ("TestUI", "RuLang"));
		Assert.Equal (1, Saved ("Lang"));
		host.Press ("ENG");
		Assert.False (Flag ("TestUI", "RuLang"));
		Assert.Equal (0, Saved ("Lang"));
		// VolumeEN turns sound on, with VolumeRU following, Volume saved as 1 and audio unmuted;
		// VolumeRU then turns both off and saves 0.
		host.Press ("VolumeEN");
		Assert.Contains ("VolumeRU: True", host.Look ());
		Assert.Equal (1, Saved ("Volume"));
		Assert.False (Find ("TestUI").GetComponent<AudioSource> ().mute);
		host.Press ("VolumeRU");
		Assert.Contains ("VolumeEN: False", host.Look ());
		Assert.Equal (0, Saved ("Volume"));
		// MyApp opens a market search link, which shows up as an "Open" line in the captured
		// output.
		host.Press ("MyApp");
		Assert.Contains ("Open market://search", output.ToString ());
		host.Press ("Exit");
		Assert.False (Application.isPlaying);
	}
}
