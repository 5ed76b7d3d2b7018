using Xunit;

/// <summary>Planet hits drain the planet energy and kill the captain; the services hear the
/// score and the achievements, the score table shows, then Home and Retry.</summary>
public class CaptainEndTests
{
	// Land, then run down the row of planets (left pad pushed right), 30 energy a hit in easy mode;
	// just into the last planet, turn back out of it and in again before the captain dies.
	static readonly string Run = MoveTests.Landed + "touch " + MoveTests.At("LeftPad") + "\ndrag 400 200\nwait 2\nscreen\nwait 8.3\n"
		+ "drag 700 200\nwait 0.6\ndrag 400 200\nwait 3.1\nrelease\nscreen\nwait 3\nscreen\n";

	static string[] Play(string after) { return Host.Play("gamemain", Run + after).Split("> screen"); }

	[Fact]
	public void PlanetHitsKillTheCaptainThenHomeGoesToTheMenu()
	{
		string[] s = Play("tap 400 100\nwait 2\nshow ButtonPlay\n");
		Assert.Contains("[PlanetEnergy] PlanetEnergy (x:51, y:729, w:140,", s[1]);
		Assert.Contains("[StageTime]", s[1]);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(s[1], "GameCenter: score 0 sent to LEADERBOARD_ID"));
		Assert.Contains("GameCenter: achievement GAMECENTER_ACHIEVEMENT_ID_1", s[1]);
		Assert.Contains("[PlanetEnergy] PlanetEnergy (x:51, y:729, w:0,", s[2]);
		Assert.DoesNotContain("[StageTime]", s[2]);
		Assert.Contains("[ScorePanel1]", s[2]);
		Assert.DoesNotContain("[ButtonHome]", s[2]);
		Assert.Contains("[ButtonHome] Option_Home_up", s[3]);
		Assert.Contains("[ButtonRetry] Option_Replay_up", s[3]);
		Assert.Contains("[PopUpText] \"Achievements 0/7\"", s[3]);
		Assert.Contains("ButtonPlay active", s[3]);
		Assert.DoesNotContain("Exception", string.Join("", s));
	}

	[Fact]
	public void RetryStartsAFreshGame()
	{
		// The left pad is held as Retry is touched: the old game's teardown goes through cleanly, and
		// the new game's story page is up (the held finger then closes it).
		string[] s = Play("touch 1 " + MoveTests.At("LeftPad") + "\nwait 1\ntap 624 100\nscreen\nrelease 1\nwait 1\nscreen\n");
		Assert.DoesNotContain("Exception", string.Join("", s));
		Assert.Contains("[StoryPage]", s[4]);
		Assert.Contains("[PlanetEnergy] PlanetEnergy (x:51, y:729, w:200,", s[5]);
		Assert.DoesNotContain("[ButtonRetry]", s[5]);
	}
}
