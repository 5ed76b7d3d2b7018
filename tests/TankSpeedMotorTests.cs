using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The call buttons land the tank, the speed motor and the satellites beside the
/// captain, the pads drive them, and the tank goes down when the hits have killed the captain.</summary>
public class TankSpeedMotorTests
{
	static string Tap(string gui) { return "tap " + MoveTests.At(gui) + "\n"; }

	static string[] Rot(string o, string name) { return Regex.Matches(o, name + @" active .* rot=(\([^)]*\))").Select(m => m.Groups[1].Value).ToArray(); }

	static void Beside(float[] captain, float[] vehicle, float dx)
	{
		Assert.InRange(vehicle[0] - captain[0], dx - 0.2f, dx + 0.2f);
		Assert.InRange(vehicle[1] - captain[1], -0.2f, 0.2f);
	}

	[Fact]
	public void TheTankLandsBesideTheRunningCaptainTakesThePadsAndGoesDownWithHim()
	{
		// Run down the row of planets holding the left pad; call the tank on the way.
		string o = Host.Play("gamemain", MoveTests.Landed + "touch 1 " + MoveTests.At("LeftPad") + "\ndrag 1 400 200\nwait 1\n" + Tap("Call_0")
			+ "show Captain_Captain\nshow Tank\nshow TankTurret\nscreen\ndrag 1 380 120\nwait 0.5\nshow TankTurret\nshow TankLight\n"
			+ "touch 2 " + MoveTests.At("RightPad") + "\nwait 1\nscreen\nrelease 2\nwait 12\nshow Tank\nscreen\n");
		string[] s = o.Split("> screen");
		Beside(MoveTests.Pos(o, "Captain_Captain")[0], MoveTests.Pos(o, "Tank")[0], 3);
		Assert.DoesNotContain("[Call_0]", s[1]);
		string[] turret = Rot(o, "TankTurret");
		Assert.NotEqual(turret[0], turret[1]);
		// The tank's light has grown to its full size.
		Assert.Contains("RangeFactor=10 IsRandom=False ParticleSize=10", s[1]);
		Assert.Matches(@"\[LaserEnergy\] \S+ \(x:\S+ y:\S+ w:7\d,", s[2]);
		Assert.Contains("[PlanetEnergy] PlanetEnergy (x:51, y:729, w:0,", s[3]);
		Assert.Contains("Tank inactive", s[2]);
		Assert.Contains("[Call_0]", s[3]);
		Assert.DoesNotContain("Exception", o);
	}

	[Fact]
	public void TheTanksLaserKillsAMonsterAhead()
	{
		// The first A comes down to the captain past the front of the tank while the laser fires.
		string prefs = Host.TempPrefs();
		Host.Play("gamemain", MoveTests.Landed + Tap("Call_0") + "wait 16\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 4\nrelease 2\nquit\n", prefs);
		Assert.Matches(@"Save_A_1\s+int\s+[1-9]", System.IO.File.ReadAllText(prefs));
	}

	[Fact]
	public void TheSpeedMotorAndTheSatellitesLandAndTheTankSendsTheMotorAway()
	{
		string o = Host.Play("gamemain", MoveTests.Landed + Tap("Call_1") + "wait 1\nshow Captain_Captain\nshow SpeedMotor\nshow LeftBumper\n"
			+ "touch 1 " + MoveTests.At("LeftPad") + "\ndrag 1 150 300\nwait 0.5\nshow LeftBumper\nrelease 1\ntouch 2 " + MoveTests.At("RightPad")
			+ "\nframes 3\nshow spdmtr_landmine_left\nrelease 2\n" + Tap("Call_2") + "show SatelliteA\nshow SatelliteB\n" + Tap("Call_0") + "show SpeedMotor\nscreen\n");
		float[] c = MoveTests.Pos(o, "Captain_Captain")[0];
		Beside(c, MoveTests.Pos(o, "SpeedMotor")[0], 3);
		Beside(c, MoveTests.Pos(o, "SatelliteA")[0], 3);
		Beside(c, MoveTests.Pos(o, "SatelliteB")[0], -3);
		string[] bumper = Rot(o, "LeftBumper");
		Assert.NotEqual(bumper[0], bumper[1]);
		Assert.Contains("spdmtr_landmine_left active", o);
		Assert.Contains("SpeedMotor inactive", o);
		string screen = o.Split("> screen")[1];
		Assert.Contains("[Call_1]", screen);
		Assert.DoesNotContain("[Call_0]", screen);
		Assert.DoesNotContain("Exception", o);
	}

	[Fact]
	public void TheLeftBumperStillFiresAfterAHundredShots()
	{
		// Each press of the right pad fires both bumpers once its recoil (about 1.6 s) is over; the
		// left one lays a D landmine, gone 3 s later.
		string shots = string.Concat(Enumerable.Repeat(Tap("RightPad") + "wait 1.6\n", 100));
		string[] s = Host.Play("gamemain", MoveTests.Landed + Tap("Call_1") + "wait 1\n" + shots + "wait 5\nshow d_landmine\n" + Tap("RightPad") + "show d_landmine\n").Split("> show d_landmine");
		Assert.Contains("d_landmine inactive", s[1]);
		Assert.Contains("d_landmine active", s[2]);
	}

	[Fact]
	public void ACallFromTheSelectScreenClosesItAndTheGameGoesOn()
	{
		// A touch on the captain's colliders behind the select screen is no button.
		string o = Host.Play("gamemain", MoveTests.Landed + Tap("TankSelect") + "screen\nwait 1\ntap 512 384\nscreen\n" + Tap("Call_0") + "wait 1\nscreen\nshow Tank\n");
		string[] t = Regex.Matches(o, @"screen at (\S+) s").Select(m => m.Groups[1].Value).ToArray();
		Assert.Equal(t[0], t[1]);
		Assert.NotEqual(t[1], t[2]);
		Assert.Contains("Tank active", o);
		Assert.DoesNotContain("Exception", o);
	}
}
