using System.IO;
using Xunit;

/// <summary>At the end the run's score is ranked into the ten saved ones and saved, a new top
/// score shows its banner, and the best-times board ranks the run's time.</summary>
public class HighScoresTests
{
	// Land, fire at the monsters, then run into the planets; the table comes up 1.5 s after the death.
	const string Game = "tap 500 400\nwait 21\ntouch 2 760 200\nwait 8\nrelease 2\ntouch 1 257 200\ndrag 1 400 200\nwait 14\nrelease 1\nwait 5.7\nscreen\nshow EndGameGUI\nwait 1\nscreen\nprefs\n";

	[Fact]
	public void AScoreBetweenTwoIsSavedInItsRankWithoutBanner()
	{
		string prefs = Host.TempPrefs();
		// A full board: 100000, then 9 down to 1.
		string board = "Save_HighScore_0\tint\t100000\n";
		for (int i = 1; i < 10; i++) board += "Save_HighScore_" + i + "\tint\t" + (10 - i) + "\n";
		File.WriteAllText(prefs, board + "score11d\tint\t30\nscore22d\tint\t50\n");
		string[] s = Host.Play("gamemain", Game, prefs).Split("> screen");
		string score = System.Text.RegularExpressions.Regex.Match(s[0], "GameCenter: score ([1-9][0-9]*) sent").Groups[1].Value;
		Assert.NotEqual("", score);
		Assert.DoesNotContain("[NewRecord]", s[1]);
		Assert.DoesNotContain("lastOneShot=NewRecord_Sound", s[1]);
		Assert.Contains("[Score2] \"" + score + "\"", s[2]);
		Assert.Contains("[Score3] \"9\"", s[2]);
		// Each lower score moves down one slot and the lowest, 1, is dropped.
		string ranked = "Save_HighScore_0\tint\t100000\nSave_HighScore_1\tint\t" + score + "\n";
		for (int i = 2; i < 10; i++) ranked += "Save_HighScore_" + i + "\tint\t" + (11 - i) + "\n";
		Assert.Contains(ranked, s[2]);
		// The best times: 30 s stays first, the run's 39 s comes second, 50 s third.
		Assert.Contains("[Score2] \"#2:0M39S\"", s[2]);
		Assert.Contains("score11d\tint\t30\nscore22d\tint\t39\nscore33d\tint\t50\n", s[2]);
	}

	[Fact]
	public void ANewTopScoreShowsTheBanner()
	{
		string[] s = Host.Play("gamemain", Game).Split("> screen");
		Assert.Contains("[NewRecord]", s[1]);
		Assert.Contains("lastOneShot=NewRecord_Sound", s[1]);
		Assert.DoesNotContain("[NewRecord]", s[2]);
		Assert.Contains("[Score1] \"#1:0M39S\"", s[2]);
	}
}
