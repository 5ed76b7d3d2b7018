/*
 * Seeds a prefs file with saved scores, plays scripted taps from the menu, and checks each screen
 * dump for per-board score texts.
 */
using System.IO;
using Xunit;

/// <summary>The score panel shows the saved top scores of each board.</summary>
public class ScoresTests
{
	[Fact]
	public void SavedScoresShowInOrderPerBoard()
	{
		string prefs = Host.TempPrefs();
		// The unsuffixed keys hold three scores and the H keys hold one, so any slot without a
		// saved score should show "0".
		File.WriteAllText(prefs, "Save_HighScore_0\tint\t900\nSave_HighScore_1\tint\t500\nSave_HighScore_2\tint\t120\nSave_HighScoreH_0\tint\t777\n");
		// Splitting on "> screen" puts the text from before the first dump in s[0], so s[1] to
		// s[3] hold the three dumps in order.
		string[] s = Host.Play("menu", "wait 1.5\ntap 512 280\nscreen\ntap 420 80\nscreen\ntap 940 80\nscreen\n", prefs).Split("> screen");
		Assert.Matches("Score1\\] \"900\"(.|\\n)*Score2\\] \"500\"(.|\\n)*Score3\\] \"120\"(.|\\n)*Score4\\] \"0\"", s[1]);
		Assert.Contains("[ButtonScoreModeB] mainMenu_score_Btn_B_Down", s[1]);
		Assert.Contains("[Score1] \"777\"", s[2]);
		Assert.Contains("[Score2] \"0\"", s[2]);
		Assert.Contains("[ButtonScoreModeH] mainMenu_score_Btn_H_Down", s[2]);
		Assert.Contains("[ButtonPlay]", s[3]);
		Assert.DoesNotContain("[Score1]", s[3]);
	}
}
