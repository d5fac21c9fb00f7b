/*
 * Checks the host's text report for the level, the drawn items, the sounds, an opened address,
 * each animal and the music, and checks that an unknown command throws.
 */
using Xunit;

public class HostTests : Play
{
	[Fact]
	public void TheReportShowsTheLevelTheDrawingsTheSoundsTheAddressTheAnimalsAndTheMusic()
	{
		Tap(2);
		Assert.Contains("  opened http://www.facebook.com/sharer.php?u=", Host.Report());
		// An opened address is reported once, then dropped.
		Assert.DoesNotContain("opened", Host.Report());

		// This is the centre of menu button 1 (38, 162, 384x151): 38 + 192 and 162 + 75. It loads
		// level 1.
		Do("tap 230 237");
		Do("wait 0.1");
		string report = Host.Report();
		Assert.StartsWith("level 1\n  drew texture clockFG (227, 210, 291x-28)\n", report);
		Assert.Contains("  sounds: btn_click, Cow idle\n", report);
		Assert.EndsWith("  Cow at (150.0, 0.0, 0.0), health bar 1.00\n  music on\n", report);
		Kill("Cow");
		Assert.EndsWith("  Cow gone\n  music on\n", Host.Report());
		Assert.Throws<System.FormatException>(() => Do("jump"));
	}
}
