/*
 * Drives the menu scene through Host.Play with scripted waits, touches, drags and taps, then
 * splits the printed output at each "> screen" echo so each slice holds the screen dump and log
 * lines that follow one screen command, and checks those slices for the sprites, button states and
 * objects expected after each step.
 */
using Xunit;

/// <summary>The start menu after its fade-in; a touch shows a button down, the release acts.</summary>
public class MainMenuTests
{
	const string Fade = "wait 1.5\n";

	// In mode B a planet hit costs 20 of the 200 energy.
	[Fact]
	public void PlayNewGameHardStartsTheGameInModeB()
	{
		// Six screen commands give seven slices: s[0] is output before the first, s[1] follows one
		// frame with the fade still running, s[2] follows the fade, s[3] is Play held down, s[4]
		// follows its release, s[5] follows the tap and the Captain, s[6] follows the drag.
		string[] s = Host.Play("menu", "frames 1\nscreen\n" + Fade + "screen\ntouch 512 460\nscreen\nrelease\nscreen\ntap 512 460\nscreen\nwait 0.5\nshow Captain\ntap 512 370\nframes 3\n"
			+ MoveTests.Landed + "touch " + MoveTests.At("LeftPad") + "\ndrag 400 200\nwait 2\nscreen\n").Split("> screen");
		Assert.Contains("[FadInBackGround]", s[1]);
		Assert.DoesNotContain("[ButtonPlay]", s[1]);
		Assert.Contains("[ButtonPlay] mainMenu_play_up", s[2]);
		Assert.Contains("[ButtonCredits] mainMenu_credit_up", s[2]);
		Assert.Contains("[ButtonPlay] mainMenu_play_down", s[3]);
		Assert.Contains("[ButtonTutorial] mainMenu_tutorial_up", s[4]);
		Assert.Contains("[HardModeButton] HardUp", s[5]);
		Assert.Matches("Captain active .* pos=\\(0.00, 0.00, -3.00\\)(.|\\n)*FormIdleBind", s[5]);
		Assert.Contains("Game Mode :: B", s[5]);
		Assert.Contains("[PlanetEnergy] PlanetEnergy (x:51, y:729, w:160,", s[6]);
	}

	[Fact]
	public void CreditsBackAndReleaseOffTheButton()
	{
		string[] s = Host.Play("menu", Fade + "tap 512 190\nscreen\ntap 612 120\ntap 512 460\ntap 512 190\nscreen\ntouch 512 460\ndrag 100 100\nrelease\nscreen\n").Split("> screen");
		Assert.Contains("[MyCredit]", s[1]);
		Assert.Contains("[LinkYes]", s[1]);
		Assert.Contains("[ButtonPlay] mainMenu_play_up", s[2]);
		Assert.Contains("[ButtonPlay] mainMenu_play_up", s[3]);
	}

	[Fact]
	public void TutorialLoadsTheTutorial()
	{
		string o = Host.Play("menu", Fade + "tap 512 460\ntap 512 280\nframes 2\nshow MissionControl\n");
		Assert.Contains("MissionControl active", o);
	}
}
