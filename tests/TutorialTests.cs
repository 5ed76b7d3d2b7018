using Xunit;

/// <summary>The tutorial, Mission1 to gamemain, played on its pads and Next button.</summary>
public class TutorialTests
{
	// Mission1's intro and hearts (Next at 37.5 s), Mission2's eight monsters shot down, Mission3's
	// drill shot down; Mission4 begins.
	const string ToMission4 = "wait 38.5\ntap 870 653\nwait 5\ntouch 1 800 150\nwait 6\nrelease 1\nwait 1.6\n"
		+ "tap 870 653\ntouch 1 800 150\nwait 3\nrelease 1\nshow MissionControl\nwait 5\n";

	// In Mission4, fire spares the monster until the lightning is picked up, then kills it.
	[Fact]
	public void PlaysFromMission1ToGamemain()
	{
		string o = Host.Play("tutorial", ToMission4 + "touch 1 800 150\nwait 3\nrelease 1\nshow MonsterA4_1\nshow LightnCarrier1\n"
			+ "touch 2 200 190\nframes 6\nrelease 2\ntouch 1 800 150\nwait 3\nrelease 1\n"
			+ "show LightnCarrier1\nshow MonsterA4_1\nwait 74\ntap 870 653\nwait 1.6\nshow MissionControl\n");
		int m2 = o.IndexOf("Mission2 SetObject"), m3 = o.IndexOf("Mission2 hands over to Mission3");
		int m4 = o.IndexOf("Mission3 (disabled) NearIndex=0\n   Mission4 MonAIndex=0"), end = o.IndexOf("Game Mode :: A");
		Assert.True(0 < m2 && m2 < m3 && m3 < m4 && m4 < end, o);
		Assert.Contains("MonsterAlife_Tutor IsDead=False Speed=3", o);
		Assert.Contains("IsLightnOpen=False", o);
		Assert.Contains("IsLightnOpen=True", o);
		Assert.Contains("MonsterAlife_Tutor IsDead=True Speed=3", o);
		Assert.EndsWith("no object MissionControl", o.TrimEnd());
		Assert.DoesNotContain("Exception", o.Substring(0, end));
	}

	[Fact]
	public void TheLeftPadWaitsForPlayToStart()
	{
		// Held at 5 s, in Mission1's intro, the pad does nothing; at 25 s it moves the captain.
		string pad = "touch 1 200 190\nwait 1\nrelease 1\nshow PlayerTest_B\n";
		string o = Host.Play("tutorial", "wait 5\n" + pad + "wait 19\n" + pad);
		float[][] at = MoveTests.Pos(o, "PlayerTest_B");
		Assert.Equal(new float[] { 0, 0 }, at[0]);
		Assert.True(at[1][1] > 10, o);
	}

	[Fact]
	public void LettingGoOfAPadClosesCaption1()
	{
		// The move finger lifts while the fire finger holds; in another play, fire is tapped.
		string o = Host.Play("tutorial", "wait 24\ntouch 1 200 190\nwait 0.5\ntouch 2 800 150\nwait 0.5\nscreen\nrelease 1\nwait 1.5\nscreen\nrelease 2\nwait 3.1\nshow ItemHeart1\n");
		string[] s = o.Split("> screen");
		Assert.Contains("[Caption1]", s[1]);
		Assert.DoesNotContain("[Caption1]", s[2]);
		Assert.DoesNotContain("[Caption1]", Host.Play("tutorial", "wait 24\ntap 800 150\nwait 1.5\nscreen\n").Split("> screen")[1]);
		// Mission1's heart swings back out to x 2 every 8 s, not held at 0.
		Assert.True(MoveTests.Pos(o, "ItemHeart1")[0][0] > 1.5f, o);
	}

	[Fact]
	public void NextButtonActsOnlyOnceShown()
	{
		string o = Host.Play("tutorial", "wait 30\ntap 870 653\nwait 1\nshow MissionControl\nwait 7.5\ntap 870 653\nwait 5\ntap 870 653\nwait 1\n");
		Assert.Contains("   Mission1 NearIndex=0\n   Mission2 (disabled)", o);
		Assert.Contains("Mission2 SetObject", o);
		Assert.DoesNotContain("Mission2 hands over", o);
	}
}
