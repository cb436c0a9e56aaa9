using UnityEngine;
using Xunit;

public class TestUITests : Play {
	[Fact]
	public void TheMenuShowsWhatWasSaved () {
		Start ("Logo", "MaxScore=42 Money=100 Lang=1 Volume=1");
		host.Wait (3);
		string screen = host.Look ();
		Assert.Contains ("MaxScore: Max Score :42", screen);
		Assert.Contains ("CreditENG: Credits:100", screen);
		Assert.Contains ("TestUI animator: RuLang", screen);
		Assert.Contains ("VolumeEN: True", screen);
		Assert.Contains ("VolumeRU: True", screen);
		Assert.False (GameObject.Find ("TestUI").GetComponent<AudioSource> ().mute);

		Start ("Logo", "Volume=0");
		host.Wait (3);
		screen = host.Look ();
		Assert.Contains ("VolumeEN: False", screen);
		Assert.Contains ("VolumeRU: False", screen);
		Assert.True (GameObject.Find ("TestUI").GetComponent<AudioSource> ().mute);
	}
}
