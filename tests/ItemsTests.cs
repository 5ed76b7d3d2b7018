using Xunit;

/// <summary>Kills drop items by chance (seed 1); the captain collects those he touches, and the
/// held counts rise; a drop left alone expires.</summary>
public class ItemsTests
{
	[Fact]
	public void KillsAtTheCaptainDropItemsThatHeCollects()
	{
		// The monsters that reach the captain die on his landmines; their drops fall at his feet.
		string prefs = Host.TempPrefs();
		string[] s = Host.Play("gamemain", MoveTests.Landed + "wait 21\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nrelease 2\nwait 1.7\nscreen\nwait 2.5\nscreen\nquit\n", prefs, 1).Split("> screen");
		Assert.Contains("[ItemText] \"Blaster Power Up\"", s[1]);
		// A lightning carrier taken at 30 s: the captain's talk panel shows, and closes 3 s later.
		Assert.Contains("[TalkPanel]", s[1]);
		Assert.DoesNotContain("[TalkPanel]", s[2]);
		Assert.True(ProgressKeptTests.Saved(prefs, "SupplyItem") > 0, "no supply collected");
		Assert.True(ProgressKeptTests.Saved(prefs, "BHBomb") > 0, "no black-hole bomb collected");
	}

	[Fact]
	public void EachPressOfTheRightPadFiresTheLaunchersRockets()
	{
		// Seed 4: a rocket launcher drop is taken during the first press; the next press fires.
		string pad = "touch 2 " + MoveTests.At("RightPad") + "\nwait 1\nrelease 2\n";
		string o = Host.Play("gamemain", MoveTests.Landed + "wait 21\n" + pad + "wait 2.7\nshow RocketLauncher\nshow RocketCBB0\n" + pad + "show RocketCBB0\n"
			+ "wait 15\n" + pad + "wait 1\nshow FireRing(Clone)\n", seed: 4);
		Assert.Contains("RocketLauncherControl m_fInitScale", o);
		Assert.Contains("RocketCBB0 inactive", o);
		Assert.Contains("RocketCBB0 active", o);
		// A rocket that hits a monster leaves its fire ring where it hit, up in play.
		Assert.Matches(@"FireRing\(Clone\) active tag=\S+ pos=\([-\d.]+, [\d.]+,", o);
	}

	[Fact]
	public void ASupplyIsTakenOnce()
	{
		// Seed 2: a supply falls 2.4 away and is taken; the captain steps on it while it fades.
		string prefs = Host.TempPrefs();
		Host.Play("gamemain", MoveTests.Landed + "wait 21\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nrelease 2\nwait 2\ntouch 1 " + MoveTests.At("LeftPad") + "\ndrag 1 60 180\nwait 0.3\nrelease 1\nwait 1\nquit\n", prefs, 2);
		Assert.Equal(2, ProgressKeptTests.Saved(prefs, "SupplyItem"));
	}

	[Fact]
	public void ADropLeftAloneExpires()
	{
		// The black hole kills the monsters before they reach him: their drops lie off screen.
		string[] s = Host.Play("gamemain", MoveTests.Landed + "wait 16\ntap " + MoveTests.At("BlackHoleBombGBtn") + "\nwait 5\nscreen\nwait 11\nscreen\n", seed: 1).Split("> screen");
		Assert.Contains("DropMark] ", s[1]);
		Assert.DoesNotContain("DropMark] ", s[2]);
	}
}
