/*
 * Taps the OnGUI menu by button label. Launching needs a map and a tank chosen, and purchases need
 * enough credits and are charged once. Sound, language and exit save their keys or quit, and the
 * record, leaderboard and help screens open and close.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void TheBattleIsNotReadyUntilAMapAndATankAreChosen () {
		Start ("Menu");
		// The battle screen's launch button reads "Не готов!" until both a map and a tank are
		// chosen.
		host.Tap ("В бой!");
		Assert.Contains ("Button Не готов!", host.Look ());
		host.Tap ("GreenMap");
		Assert.Contains ("Button Не готов!", host.Look ());
		host.Tap ("ElcCheckS");
		Assert.DoesNotContain ("Не готов!", host.Look ());
		host.Tap ("В бой!");
		Assert.Equal ("test", Scene);
		// GreenMap saves Map 1 and ElcCheckS saves Tank 1.
		Assert.Equal (1, Saved ("Map"));
		Assert.Equal (1, Saved ("Tank"));
	}

	[Fact]
	public void PurchasesNeedTheirPriceAndAreChargedOnce () {
		Start ("Menu", "Money=400");
		// With 400 credits neither item is bought: the credits stay at 400 and neither check key
		// is saved.
		host.Tap ("В бой!");
		host.Tap ("SandPrice");
		host.Tap ("LuchPrice");
		Assert.Contains ("Label Кредиты: 400", host.Look ());
		Assert.Equal (0, Saved ("PriceSandCheck") + Saved ("PriceLuchCheck"));

		// With 1300 both items are bought, leaving 50; the bought items turn into toggles and no
		// price button remains.
		Start ("Menu", "Money=1300");
		host.Tap ("В бой!");
		host.Tap ("SandPrice");
		host.Tap ("LuchPrice");
		string screen = host.Look ();
		Assert.Contains ("Label Кредиты: 50", screen);
		Assert.Contains ("Toggle [SandMap] False", screen);
		Assert.Contains ("Toggle [LuchCheckS] False", screen);
		Assert.DoesNotContain ("Price]", screen);
		Assert.Equal (50, Saved ("Money"));
	}

	[Fact]
	public void SoundLanguageAndExit () {
		Start ("Menu");
		// Here VolumeT saves 1 and mutes the menu's audio, and VolumeF saves 0.
		host.Tap ("VolumeT");
		Assert.Equal (1, Saved ("Volume"));
		Assert.True (Find ("Menu").GetComponent<AudioSource> ().mute);
		host.Tap ("VolumeF");
		Assert.Equal (0, Saved ("Volume"));
		// Lang 2 switches the labels to English, and the English button then saves Lang 1.
		host.Tap ("Язык: RU");
		Assert.Equal (2, Saved ("Lang"));
		Assert.Contains ("Button Battle!", host.Look ());
		host.Tap ("Language: EN");
		Assert.Equal (1, Saved ("Lang"));
		host.Tap ("Выход");
		Assert.False (Application.isPlaying);
	}

	[Fact]
	public void RecordLeaderboardAndHelpScreens () {
		Start ("Menu", "MaxScore=42");
		host.Tap ("Record");
		Assert.Contains ("Button Рекорд: 42", host.Look ());
		// Показать appears only on the leaderboard screen and prints the board list through
		// Social.ShowLeaderboardUI.
		Assert.DoesNotContain ("Показать", host.Look ());
		host.Tap ("Рейтинг игроков");
		Assert.Contains ("You've successfully logged in", output.ToString ());
		host.Tap ("Показать");
		Assert.Contains ("Leaderboards:", output.ToString ());
		host.Tap ("В меню");
		// The help screen's button returns to the main menu.
		host.Tap ("Helper");
		Assert.Contains ("Label Удерживайте палец на", host.Look ());
		host.Tap ("button");
		Assert.Contains ("Button В бой!", host.Look ());
	}
}
