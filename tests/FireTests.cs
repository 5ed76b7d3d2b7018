using System.Linq;
using Xunit;

/// <summary>Holding the right pad fires the stance's shots; the stance buttons switch stance.</summary>
public class FireTests
{
	[Fact]
	public void HoldingTheRightPadPutsLandminesInFlightAndAStanceButtonSwitches()
	{
		// While the normal switch is held the pad is out of its stance; let go, the pad fires.
		string[] s = Host.Play("gamemain", MoveTests.Landed + "touch 3 " + MoveTests.At("NormalSwitch") + "\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nshow landmine_left\n"
			+ "release 3\nwait 1\nshow landmine_left\nshow landmine_right\nrelease 2\ntap " + MoveTests.At("CaptainSwitch2") + "\nscreen\n").Split("> show");
		Assert.Contains("landmine_left inactive", s[1]);
		Assert.Contains("landmine_left active tag=Laser", s[2]);
		Assert.True(MoveTests.Pos(s[2], "landmine_left")[0][1] > 0, "the mine flies on from the bumper");
		Assert.Contains("landmine_right active", s[3]);
		Assert.Contains("[CaptainSwitch1] Shoot_Cross ", s[3]);
		Assert.Contains("[CaptainSwitch2] Shoot_Down_On ", s[3]);
	}

	[Fact]
	public void EachStanceFiresItsShot()
	{
		// Stance 3 (machine gun) lights its fire light while the pad is held and slows the game; stance 1
		// again runs it at full speed.
		string[] s = Host.Play("gamemain", MoveTests.Landed + "tap " + MoveTests.At("CaptainSwitch2") + "\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nshow d_landmine\nrelease 2\nwait 0.5\n"
			+ "tap " + MoveTests.At("CaptainSwitch2") + "\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nshow spdmtr_landmine_left\nshow landmine_left\n"
			+ "release 2\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 0.5\nrelease 2\nframes 1\nshow MyFireLightRenderer3\ntap " + MoveTests.At("CaptainSwitch2") + "\nscreen\nwait 3\nscreen\n").Split("> show");
		Assert.Contains("d_landmine active", s[1]);
		Assert.Contains("spdmtr_landmine_left active", s[2]);
		Assert.Contains("landmine_left inactive", s[3]);
		Assert.Contains("MeshRenderer (off)", s[4]);
		float[] t = System.Text.RegularExpressions.Regex.Matches(s[4], @"screen at ([\d.]+) s").Select(m => float.Parse(m.Groups[1].Value)).ToArray();
		Assert.Equal(3f, t[1] - t[0], 1);
	}
}
