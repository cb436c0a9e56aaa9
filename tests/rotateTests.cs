/*
 * Checks the fighter on the test level. It climbs, scores by height and aims at the nearest
 * target, and a hold latches it past a target and swings it round. The tutorial holds it until
 * completed, the score caps at 300 with a win above that, and Restart or Menu add the score to
 * Money while MaxScore keeps the best.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class rotateTests : Play {
	[Fact]
	public void TheFighterClimbsScoresByHeightAndAimsAtTheNearestTarget () {
		Start ("test", "SCH=1");
		// From -20, two seconds bring it to about 69.67, an average of roughly 44.8 units per
		// second, scoring 3, which shows as pending credits "0+3".
		Put (-5, -20);
		host.Wait (2);
		Assert.Equal (69.67, Find ("elc").transform.position.y, 2);
		Assert.Equal ("Score: 3", Text ("ScoreENG1"));
		Assert.Equal ("Credits:0+3", Text ("CreditENG"));
		Vector3 elc = Find ("elc").transform.position;
		// The aim marker sits on the target nearest to the fighter.
		GameObject nearest = GameObject.FindGameObjectsWithTag ("Respawn").OrderBy (t => (t.transform.position - elc).sqrMagnitude).First ();
		Assert.Equal (nearest.transform.position, Find ("aim").transform.position);
	}

	[Fact]
	public void HoldingLatchesPastTheNearestTargetAndSwingsRoundIt () {
		Start ("test", "SCH=1");
		Transform target = Target ().transform;
		// Starting 4 units left of and 10 below the first target, a one-second hold parents the
		// fighter to it at a radius of 4 to 4.2 and carries it round to the right side.
		Put (target.position.x - 4, target.position.y - 10);
		host.Hold (1);
		Transform elc = Find ("elc").transform;
		Assert.Same (target, elc.parent);
		Assert.InRange (Vector3.Distance (elc.position, target.position), 4, 4.2f);
		Assert.True (elc.position.x > target.position.x);
	}

	[Fact]
	public void TheTutorialHoldsTheFighterAndTheBoxKillsOnlyWhileFlying () {
		Start ("test");
		// Without SCH the Tutor flag is set and the fighter stays within 0.1 of where it was put,
		// with no death counted.
		Assert.True (Flag ("CanAnim", "Tutor"));
		Put (17.5f, -40);
		host.Wait (0.5f);
		Assert.InRange (Find ("elc").transform.position.y, -40.1f, -40);
		Assert.Equal (0, Global.Death);
		// Completing the tutorial clears Tutor and saves SCH as 1; the next frame counts one death
		// and sets Death and Bang.
		host.Press ("TutorialComplete");
		Assert.False (Flag ("CanAnim", "Tutor"));
		Assert.Equal (1, Saved ("SCH"));
		host.Wait (1 / 60f);
		Assert.Equal (1, Global.Death);
		Assert.True (Flag ("CanAnim", "Death"));
		Assert.True (Flag ("elc", "Bang"));
		host.Wait (1 / 60f);
		Assert.True (Flag ("CanAnim", "Death"));
	}

	[Fact]
	public void TheScoreStopsAt300AndHigherWins () {
		// At 6000 the score reads 300 with no win; at 6100 it still reads 300 and Win is set.
		Start ("test", "SCH=1");
		Put (-5, 6000);
		host.Wait (1 / 60f);
		Assert.Equal ("Score: 300", Text ("ScoreENG1"));
		Assert.False (Flag ("CanAnim", "Win"));
		Put (-5, 6100);
		host.Wait (1 / 60f);
		Assert.Equal ("Score: 300", Text ("ScoreENG1"));
		Assert.True (Flag ("CanAnim", "Win"));
	}

	[Fact]
	public void RestartAndMenuAddTheScoreToTheCreditsAndKeepTheRecord () {
		// Height 200 is worth 10, so Money goes from 10 to 20 and MaxScore from 8 to 10; then 101
		// is worth 5, making Money 25 while MaxScore stays at 10.
		Start ("test", "SCH=1 Money=10 MaxScore=8");
		Put (-5, 200);
		host.Wait (1 / 60f);
		host.Press ("Restart");
		Assert.Equal ("test", Scene);
		Assert.Equal (20, Saved ("Money"));
		Assert.Equal (10, Saved ("MaxScore"));
		Put (-5, 101);
		host.Wait (1 / 60f);
		// Menu is pressed with time stopped, and TestUI then runs with timeScale back at 1.
		Time.timeScale = 0;
		host.Press ("Menu");
		Assert.Equal ("TestUI", Scene);
		Assert.Equal (25, Saved ("Money"));
		Assert.Equal (10, Saved ("MaxScore"));
		Assert.Equal (1, Time.timeScale);
	}
}
