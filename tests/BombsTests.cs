using System.Text.RegularExpressions;
using Xunit;

/// <summary>The bomb buttons fire the storm and black-hole bombs; they kill and the counts drop.</summary>
public class BombsTests
{
	// With every A down, a new wave of them comes in from high above.
	[Fact]
	public void TheStormBombHitsEveryMonsterAndTheCountDrops()
	{
		string prefs = Host.TempPrefs();
		string storm = "tap " + MoveTests.At("GravityStormGBtn") + "\n";
		string[] p = Host.Play("gamemain", MoveTests.Landed + storm + "wait 2\nshow MonsterA\nshow Explosion_StormBomb\nscreen\nprefs\nwait 2\n" + storm + "wait 1\nscreen\nwait 0.4\nshow MonsterD\nquit\n", prefs).Split("> prefs");
		Assert.Contains("Explosion_StormBomb active", p[0]);
		Assert.Contains("[GStormBombText] \"19\"", p[0]);
		Assert.Matches(@"MonsterA active tag=Monster pos=\([-\d.]+, 2[0-3]\d\.\d+,", p[0]);
		// Every A and B dies; C (100 life) and D (120) outlast one bomb.
		Assert.Matches(@"Save_BossKillCount\s+int\s+29\s", p[1]);
		// A second bomb while the first still lasts (10 s) is thrown too and hits the new wave.
		Assert.Contains("[GStormBombText] \"18\"", p[1]);
		// The second bomb kills the monsters D (120 life); they go back to the pool and come again whole.
		Assert.Contains("MonsterDLife_Pre BoolIndex=4 thismonsterlife=120 ", p[1]);
		string saved = System.IO.File.ReadAllText(prefs);
		Assert.Matches(@"Save_A_1\s+int\s+50", saved);
		Assert.Matches(@"Save_BossKillCount\s+int\s+6[0-9]", saved);
		Assert.Matches(@"Save_B_Bumper\s+int\s+4", saved);
	}

	[Fact]
	public void TheBlackHoleCoolsDownAndKillsWhatComesInRange()
	{
		string o = Host.Play("gamemain", MoveTests.Landed + "tap " + MoveTests.At("BlackHoleBombGBtn") + "\ntap " + MoveTests.At("BlackHoleBombGBtn") + "\nscreen\nwait 2.5\nshow Explosion_Blackhole\nprefs\nwait 22\nprefs\nscreen\n");
		string[] p = o.Split("> prefs");
		Assert.Contains("[BlackHoleBombGBtn] icon_skill_bh_bd", p[0]);
		Assert.Contains("Explosion_Blackhole active", p[0]);
		Assert.DoesNotContain("Save_BossKillCount", p[1]);
		Assert.Matches(@"Save_BossKillCount\s+int\s+25", p[2]);
		Assert.Contains("[GBlackholeBombText] \"19\"", p[2]);
		Assert.Contains("[BlackHoleBombGBtn] icon_skill_bh ", p[2]);
	}
}
