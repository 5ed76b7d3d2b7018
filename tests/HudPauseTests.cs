using Xunit;

/// <summary>The HUD follows the game, and the pause button stops it under the options panel
/// until Resume; Exit goes to the menu.</summary>
public class HudPauseTests
{
	// Land, wait for the monsters to come, fire for 8 s.
	const string Fight = "tap 500 400\nwait 21\ntouch 2 760 200\nwait 8\nrelease 2\nscreen\nwait 3\nscreen\n";

	[Fact]
	public void AKillScoresAndPauseStopsTimeUntilResume()
	{
		string[] s = Host.Play("gamemain", Fight + "tap 980 730\nshow MonsterA\nwait 2\nshow MonsterA\nscreen\ntap 390 450\nwait 1\nshow MonsterA\nscreen\n").Split("> screen");
		Assert.Contains("[ScoreBoard] \"0\"", s[1]);
		Assert.Matches("\\[ScoreBoard\\] \"[1-9][0-9]*\"", s[2]);
		string[] m = string.Join("", s).Split("> show MonsterA");
		Assert.Equal(Pos(m[1]), Pos(m[2]));
		Assert.Contains("[Option_Resume]", s[3]);
		Assert.Contains("[PauseButton] GUI_btnCallX_down", s[3]);
		Assert.NotEqual(Pos(m[2]), Pos(m[3]));
		Assert.DoesNotContain("[Option_Resume]", s[4]);
	}

	static string Pos(string show) { return System.Text.RegularExpressions.Regex.Match(show, "pos=\\([^)]*\\)").Value; }

	[Fact]
	public void TheRadarToggleHidesTheMarkersAndExitGoesToTheMenu()
	{
		string[] s = Host.Play("gamemain", "tap 500 400\nwait 7\nscreen\ntap 980 730\ntap 372 640\nscreen\ntap 390 450\nframes 2\nscreen\ntap 980 730\ntap 634 450\nwait 1.5\nscreen\n").Split("> screen");
		Assert.Contains("[MonsterARadar]", s[1]);
		Assert.Contains("[Option_MonRadarOff]", s[2]);
		Assert.DoesNotContain("[MonsterARadar]", s[3]);
		Assert.Contains("[ButtonPlay] mainMenu_play_up", s[4]);
	}
}
