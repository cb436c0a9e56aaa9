/*
 * Runs the mt scene directly. Holding latches and swings the fighter, and falling from the start
 * onto the box shows the death screen. Restarting or leaving from that screen adds the run's score
 * to Money.
 */
using UnityEngine;
using Xunit;

public class rotateMtTests : Play {
	[Fact]
	public void SpaceLatchesTheFallingFighterOntoTheNearestTargetAndSwingsIt () {
		Start ("mt");
		HoldLatchesAndSwings ();
	}

	[Fact]
	public void FallingOntoTheBoxShowsTheDeathScreen () {
		// Lang=2 gives the English death label; with no input the fighter reaches the box within
		// 2.5 s.
		Start ("mt", "Lang=2");
		host.Wait (2.5f);
		Assert.Contains ("Label Tank destroyed", host.Look ());
	}

	[Fact]
	public void TheDeathScreenRestartsOrGoesToTheMenuAddingTheScore () {
		Start ("mt", "Money=4");
		// In mt, height 101 is worth 5 and 61 is worth 3: Money goes from 4 to 9, then from 9 to
		// 12.
		Put (-5, 101);
		host.Wait (0.05f);
		Assert.Contains ("Label Кредиты:5", host.Look ());
		Crash ();
		Assert.Contains ("Label Танк уничтожен", host.Look ());
		host.Tap ("Рестарт");
		Assert.Equal ("mt", Scene);
		Assert.Equal (9, Saved ("Money"));
		Put (-5, 61);
		Crash ();
		host.Tap ("Меню");
		Assert.Equal ("Menu", Scene);
		Assert.Equal (12, Saved ("Money"));
	}
}
