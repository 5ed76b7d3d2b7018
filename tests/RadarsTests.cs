using System.Text.RegularExpressions;
using Xunit;

/// <summary>Monsters and items off screen show markers on the screen's edge toward them; a
/// marker hides while its target is on screen.</summary>
public class RadarsTests
{
	[Fact]
	public void MonsterMarkersSitOnTheEdgesUntilTheMonstersComeOnScreen()
	{
		string[] s = Host.Play("gamemain", MoveTests.Landed + "wait 1\nscreen\nwait 20\nscreen\n").Split("> screen");
		Assert.Contains("[MonsterARadar] MonsterARadar (x:0,", s[1]);
		Assert.Contains("[MonsterARadar] MonsterARadar (x:992,", s[1]);
		Assert.True(Regex.Matches(s[2], @"\[MonsterARadar\]").Count * 2 < Regex.Matches(s[1], @"\[MonsterARadar\]").Count, "the markers of the monsters that came on screen stay");
	}

	[Fact]
	public void AnItemMarkerGoesToTheEdgeTowardItAndHidesWhileItIsOnScreen()
	{
		// Seed 8: the landmines' kills leave a lightning carrier by the captain. He runs east (it
		// goes off to the left), then west (it comes on screen, then goes off to the right).
		string pad = MoveTests.At("LeftPad");
		string[] s = Host.Play("gamemain", MoveTests.Landed + "wait 21\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nrelease 2\nwait 2\n"
			+ "touch 1 " + pad + "\ndrag 1 460 100\nwait 18\nscreen\ndrag 1 60 200\nwait 2\nscreen\nwait 11\nscreen\n", seed: 8).Split("> screen");
		Assert.Contains("[LightnCarrierMark] LightnCarrierMark (x:0,", s[1]);
		Assert.DoesNotContain("[LightnCarrierMark]", s[2]);
		Assert.Contains("[LightnCarrierMark] LightnCarrierMark (x:960,", s[3]);
	}

	[Fact]
	public void TheSpeedMotorAndTankMarkersFollowThemOffScreen()
	{
		// The captain runs west; the speed motor, then the tank, land at his right and stay behind.
		string[] s = Host.Play("gamemain", MoveTests.Landed + "touch 1 " + MoveTests.At("LeftPad") + "\ndrag 1 60 180\nwait 1.5\ntap " + MoveTests.At("Call_1")
			+ "\nwait 6\nscreen\ntap " + MoveTests.At("Call_0") + "\nwait 6\nscreen\n").Split("> screen");
		Assert.Contains("[SpeedMotorRadarIcon] SpeedMotorRadarIcon (x:504, y:377, w:13, h:14)", s[1]);
		Assert.Contains("[TankRadarIcon] TankRadarIcon (x:501, y:376, w:7, h:8)", s[2]);
	}
}
