/*
 * Counts what the level builder clones for each map: 274 Respawn targets of four kinds, with a
 * Cibe1 at each target's position, plus 90 smoke and 75 decor clones. Map 1 and Map 2 each bring
 * 310 walls of their own kind and their own backdrop. Without a saved Map key, neither walls nor
 * backdrop appear.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GenerationTests : Play {
	[Fact]
	public void TheLevelHasRowsOfTargetsEachWithItsCibeAndSmokeAndDecor () {
		Start ("test", "Map=1");
		GameObject[] targets = GameObject.FindGameObjectsWithTag ("Respawn");
		Assert.Equal (274, targets.Length);
		Assert.All (targets, t => Assert.EndsWith ("(Clone)", t.name));
		Assert.Equal (4, targets.Select (t => t.name).Distinct ().Count ());
		GameObject[] cibes = GameObject.FindGameObjectsWithTag ("Untagged").Where (g => g.name == "Cibe1(Clone)").ToArray ();
		// The two position sequences are compared pairwise in order, so counts must match and each
		// target's cibe must share its position in the order the finds return them.
		Assert.Equal (targets.Select (t => t.transform.position), cibes.Select (c => c.transform.position));
		Assert.All (targets, t => Assert.InRange (t.transform.position.x, -10, 45));
		// Smoke comes in two kinds whose total is fixed at 90.
		Assert.Equal (90, Count ("SmokeTiger(Clone)") + Count ("SmokeKV2(Clone)"));
		Assert.Equal (75, Count ("dec(Clone)"));
	}

	[Fact]
	public void TheMapChoosesTheWallsAndTheBackdrop () {
		Start ("test", "Map=1");
		// Map 1 uses terr walls and keeps Greensrart; Map 2 switches to terrs walls and Sandmap.
		Assert.Equal (310, Count ("terr(Clone)"));
		Assert.Equal (0, Count ("terrs(Clone)"));
		Assert.True (Find ("Greensrart") && !Find ("Sandmap"));

		Start ("test", "Map=2");
		Assert.Equal (310, Count ("terrs(Clone)"));
		Assert.Equal (0, Count ("terr(Clone)"));
		Assert.True (Find ("Sandmap") && !Find ("Greensrart"));

		// Each Start writes a new prefs file, so this run has no Map key at all.
		Start ("test");
		Assert.Equal (0, Count ("terr(Clone)") + Count ("terrs(Clone)"));
		Assert.False (Find ("Sandmap") || Find ("Greensrart"));
	}
}
