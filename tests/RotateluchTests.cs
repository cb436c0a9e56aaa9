/*
 * Covers the OnGUI build's Luchs level, test rot. A held finger latches the fighter, and the death
 * screen adds the score to the credits and reports the record when signed in. The pause screen
 * freezes time, resumes and exits to the menu, and the mt scene is checked for the same pause
 * behaviour.
 */
using UnityEngine;
using Xunit;

public class RotateluchTests : Play {
	[Fact]
	public void AHeldFingerLatchesTheFallingFighterOntoTheNearestTargetAndSwingsIt () {
		Start ("Menu", "PriceLuchCheck=1");
		Launch ();
		HoldLatchesAndSwings ();
	}

	[Fact]
	public void TheDeathScreenAddsTheScoreToTheCreditsAndReportsTheRecord () {
		Start ("Menu", "PriceLuchCheck=1 MaxScore=3");
		Launch ();
		Assert.Equal ("test rot", Scene);
		// The level's credit label starts at 0 and shows only the score earned in this run.
		Assert.Contains ("Label Кредиты:0", host.Look ());
		Social.localUser.Authenticate (success => { });
		// Height 201 is worth 10 and 301 worth 15: Money becomes 0+10, then 10+15 = 25, and
		// MaxScore rises from 3 to 10.
		Put (-5, 201);
		host.Wait (0.05f);
		Assert.Contains ("Label Кредиты:10", host.Look ());
		Crash ();
		Assert.Contains ("Label Танк уничтожен", host.Look ());
		Assert.Contains ("Label Счет: 10", host.Look ());
		host.Tap ("Рестарт");
		Assert.Equal ("test rot", Scene);
		Assert.Equal (10, Saved ("Money"));
		Assert.Equal (10, Saved ("MaxScore"));
		// This level reports to a different board key from the one the TestUI menu uses.
		Assert.Equal (10, Social.boards["YOUR_LEADERBOARD_ID"]);
		Put (-5, 301);
		Crash ();
		host.Tap ("Меню");
		Assert.Equal ("Menu", Scene);
		Assert.Equal (25, Saved ("Money"));
		Assert.Equal (15, Social.boards["YOUR_LEADERBOARD_ID"]);
	}

	[Fact]
	public void ThePauseScreensContinueAndExit () {
		Start ("Menu", "PriceLuchCheck=1");
		Launch ();
		PauseContinuePauseExit ();
		// mt is started directly, with no menu launch.
		Start ("mt");
		PauseContinuePauseExit ();
	}

	/// <summary>
	/// Pausing sets timeScale to 0, so a second of waiting leaves the fighter in place. Продолжить
	/// restores 1 and brings back the Pause button, and Выход returns to Menu with timeScale at 1.
	/// </summary>
	void PauseContinuePauseExit () {
		host.Tap ("Pause");
		Vector3 paused = Find ("elc").transform.position;
		host.Wait (1);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (paused, Find ("elc").transform.position);
		Assert.Contains ("Button Продолжить", host.Look ());
		host.Tap ("Продолжить");
		Assert.Contains ("Button [Pause]", host.Look ());
		Assert.Equal (1, Time.timeScale);
		host.Tap ("Pause");
		host.Tap ("Выход");
		Assert.Equal ("Menu", Scene);
		Assert.Equal (1, Time.timeScale);
	}
}
