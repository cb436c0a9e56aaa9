/*
 * Checks that the logo scene is still showing at 2.5 s and has switched to TestUI 0.1 s later.
 */
using Xunit;

public class LogoTests : Play {
	[Fact]
	public void TheMenuLoadsAfterTheLogo () {
		Start ("Logo");
		host.Wait (2.5f);
		Assert.Equal ("Logo", Scene);
		host.Wait (0.1f);
		Assert.Equal ("TestUI", Scene);
	}
}
