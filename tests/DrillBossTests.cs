using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Fifty kills bring the drill; it drains the planet while it digs; bombs kill it
/// and it leaves its drops. A killed drill is counted, saved, and does not come back.</summary>
public class DrillBossTests
{
	// Storm bombs kill monsters all over the map (and hit the drill): one every 4 s.
	static string Storms(int n)
	{
		return MoveTests.Landed + string.Concat(Enumerable.Repeat("tap " + MoveTests.At("GravityStormGBtn") + "\nwait 4\nshow Drill0\nscreen\n", n)) + "prefs\n";
	}

	static int Energy(string step) { return int.Parse(Regex.Match(step, @"\[PlanetEnergy\] PlanetEnergy \(x:51, y:729, w:(\d+)").Groups[1].Value); }

	[Fact]
	public void KillsBringTheDrillWhichDrainsThePlanetAndDropsItemsWhenKilled()
	{
		string prefs = Host.TempPrefs();
		string[] steps = Host.Play("gamemain", Storms(20), prefs).Split("> tap " + MoveTests.At("GravityStormGBtn")).Skip(1).ToArray();
		int first = System.Array.FindIndex(steps, s => s.Contains("Drill0 active"));
		int gone = System.Array.FindIndex(steps, first + 1, s => s.Contains("Drill0 inactive"));
		Assert.True(first > 0, "no drill came");
		Assert.Contains("[DrillMark]", steps[first]);
		Assert.True(Energy(steps[gone - 1]) < Energy(steps[first]), "the planet did not lose energy");
		Assert.True(gone > first, "the drill was not killed");
		Assert.DoesNotContain("[DrillMark]", steps[gone]);
		Assert.Contains("[SupplyDropMark]", steps[gone]);
		Assert.Contains("[BlackholeBombDropMark]", steps[gone]);
		Assert.Contains("Save_DrillCount\tint\t1", steps.Last());

		// The next run starts past the kill threshold with one drill done: no drill comes again.
		string again = Host.Play("gamemain", Storms(6), prefs);
		Assert.DoesNotContain("Drill0 active", again);
	}
}
