using Xunit;

/// <summary>The menu's options change on touch, are saved, kept, and shown in the game's options panel.</summary>
public class OptionsTests
{
	[Fact]
	public void OptionsAreSavedKeptAndShownInGame()
	{
		string prefs = Host.TempPrefs();
		// Options; hide the pad, monster radar off, music bar at its middle (5).
		string a = Host.Play("menu", "wait 1.5\ntap 512 370\ntap 372 560\ntap 512 560\ntap 512 380\nscreen\nprefs\n", prefs);
		Assert.Contains("[Option_HidePad]", a);
		Assert.Contains("[Option_SoundNumber] mainMenu_number_5", a);
		Assert.Contains("Option_ShowPad\tint\t0", a);
		Assert.Contains("Option_MonRadar\tint\t0", a);
		Assert.Contains("Option_Music\tint\t5", a);

		string b = Host.Play("menu", "wait 1.5\ntap 512 370\nscreen\n", prefs);
		Assert.Contains("[Option_HidePad]", b);
		Assert.Contains("[Option_MonRadarOff]", b);
		Assert.DoesNotContain("[Option_ShowPad]", b);

		// In the game: the pause button opens the options panel, as saved.
		string c = Host.Play("gamemain", "frames 2\ntap 512 384\nwait 1\ntap 980 730\nscreen\nshow Music_InGame\n", prefs).Split("> screen")[1];
		Assert.Contains("[Option_HidePad]", c);
		Assert.Contains("[Option_MonRadarOff]", c);
		Assert.Contains("[Option_ItemRadarOn]", c);
		Assert.Contains("[Option_SoundNumber] mainMenu_number_5", c);
		Assert.DoesNotContain("[LeftPad]", c);
		Assert.Contains("volume=0.56", c);

		// A quit during the menu's fade-in keeps them.
		Host.Play("menu", "wait 0.5\nquit\n", prefs);
		string saved = System.IO.File.ReadAllText(prefs);
		Assert.Contains("Option_ShowPad\tint\t0", saved);
		Assert.Contains("Option_ItemRadar\tint\t1", saved);
	}
}
