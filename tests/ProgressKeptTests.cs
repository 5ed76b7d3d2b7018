using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Kills and the items and bombs picked up are saved on quit; the next run starts from them.</summary>
public class ProgressKeptTests
{
	public static int Saved(string prefs, string key) { return int.Parse(Regex.Match(File.ReadAllText(prefs), "Save_" + key + @"\s+int\s+(\d+)").Groups[1].Value); }

	[Fact]
	public void KillsAndPickupsAreKeptAndTheNextRunGoesOnFromThem()
	{
		// Landmines kill the 25 monsters A that reach the captain; some drops fall at his feet.
		string prefs = Host.TempPrefs(), run = MoveTests.Landed + "wait 21\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nrelease 2\nwait 3\nscreen\nquit\n";
		string a = Host.Play("gamemain", run, prefs, 1);
		Assert.Equal(25, Saved(prefs, "BossKillCount"));
		int bombs = Saved(prefs, "BHBomb"), supplies = Saved(prefs, "SupplyItem");
		Assert.True(bombs > 0 && supplies > 0, "nothing picked up");
		Assert.DoesNotContain("[DrillMark]", a);

		// 25 kept and 25 more reach the drill's 50.
		string b = Host.Play("gamemain", run, prefs, 1);
		Assert.Contains("[DrillMark]", b);
		Assert.Equal(50, Saved(prefs, "BossKillCount"));
		Assert.True(Saved(prefs, "BHBomb") > bombs, "the bombs held were not kept");
		Assert.True(Saved(prefs, "SupplyItem") > supplies, "the supplies held were not kept");
	}
}
