using UnityEngine;
using Xunit;

public class rotateMtTests : Play {
	[Fact]
	public void SpaceLatchesOntoTheNearestTargetAndSwingsIt () {
		Start ("mt");
		Transform target = Target ().transform;
		Put (target.position.x - 4, target.position.y - 10);
		// rotateMt writes no velocity, so the fighter is sent past the target by hand.
		Find ("elc").GetComponent<Rigidbody2D> ().velocity = Vector3.up * 45;
		float turn = target.rotation.eulerAngles.z;
		host.Hold (1);
		Assert.Same (target, Find ("elc").transform.parent);
		Assert.NotEqual (turn, target.rotation.eulerAngles.z);
	}

	[Fact]
	public void TheDeathScreenRestartsOrGoesToTheMenuAddingTheScore () {
		Start ("mt", "Money=4");
		Put (-5, 100);
		host.Wait (0.05f);
		Assert.Contains ("Label Кредиты:5", host.Look ());
		Crash ();
		Assert.Contains ("Label Танк уничтожен", host.Look ());
		host.Tap ("Рестарт");
		Assert.Equal ("mt", Scene);
		Assert.Equal (9, Saved ("Money"));
		Put (-5, 60);
		Crash ();
		host.Tap ("Меню");
		Assert.Equal ("Menu", Scene);
		Assert.Equal (12, Saved ("Money"));
	}
}
