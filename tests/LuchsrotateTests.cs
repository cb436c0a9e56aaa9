/*
 * Plays the Luchs level from TestUI and checks that returning to the menu adds the run's score to
 * Money and raises MaxScore. It reports to the leaderboard only once signed in.
 */
using UnityEngine;
using Xunit;

public class LuchsrotateTests : Play {
	[Fact]
	public void MenuReportsTheRecordToTheLeaderboardWhenSignedIn () {
		Start ("TestUI", "Money=5 MaxScore=7 PriceLuchCheck=1");
		host.Press ("LuchsT");
		host.Press ("Play");
		Assert.Equal ("test rot", Scene);
		// Height 301 is worth 15 here: Money goes from 5 to 20 and MaxScore from 7 to 15.
		Put (-5, 301);
		host.Wait (1 / 60f);
		host.Press ("Menu");
		Assert.Equal ("TestUI", Scene);
		Assert.Equal (20, Saved ("Money"));
		Assert.Equal (15, Saved ("MaxScore"));
		// Not signed in yet, so nothing reaches the boards.
		Assert.Empty (Social.boards);

		// Once authenticated, a second run and return to the menu leave the record of 15 on the
		// board.
		Social.localUser.Authenticate (success => { });
		host.Press ("Play");
		host.Press ("Menu");
		Assert.Equal (15, Social.boards["LEADERBOARD_ID_PLACEHOLDER"]);
	}
}
