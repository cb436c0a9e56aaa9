/*
 * Checks that the camera follows the fighter horizontally and upward, trailing it by at most 9
 * units. It checks that its two sound toggles mute the camera's audio and save Volume, and that
 * the camera stops rising once it passes 6050.
 */
using UnityEngine;
using Xunit;

public class CameraELCTests : Play {
	[Fact]
	public void TheCameraFollowsTheFighterAndItsSoundTogglesMirrorAndSave () {
		// With SCH=1 the tutorial hold is skipped, so the fighter climbs freely from where it is
		// put.
		Start ("test", "SCH=1 Volume=1");
		Put (-5, -20);
		host.Wait (1);
		Transform view = Find ("Camera").transform;
		Assert.InRange (view.position.y - Find ("elc").transform.position.y, 0, 9);
		Assert.InRange (view.position.x, -5.5f, -4.5f);
		Assert.Contains ("VolumeRU: True", host.Look ());
		Assert.False (Find ("Camera").GetComponent<AudioSource> ().mute);
		// VolumeEN turns VolumeRU off as well, saves Volume 0 and mutes the camera; pressing
		// VolumeRU then sets VolumeEN back on and saves 1.
		host.Press ("VolumeEN");
		Assert.Contains ("VolumeRU: False", host.Look ());
		Assert.Equal (0, Saved ("Volume"));
		Assert.True (Find ("Camera").GetComponent<AudioSource> ().mute);
		host.Press ("VolumeRU");
		Assert.Contains ("VolumeEN: True", host.Look ());
		Assert.Equal (1, Saved ("Volume"));
	}

	[Fact]
	public void TheCameraStopsPast6050 () {
		Start ("test", "SCH=1");
		Put (-5, 6000);
		host.Wait (2);
		float stop = Find ("Camera").transform.position.y;
		// Two seconds from 6000 carry the camera past 6050; a further second leaves its y
		// unchanged while the fighter climbs more than 20 above it.
		Assert.True (stop >= 6050);
		host.Wait (1);
		Assert.Equal (stop, Find ("Camera").transform.position.y);
		Assert.True (Find ("elc").transform.position.y > stop + 20);
	}
}
