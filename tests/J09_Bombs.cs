using System.Text.RegularExpressions;
using Xunit;

/// <summary>J9: the bomb buttons fire the storm and black-hole bombs; they kill and the counts drop.</summary>
public class J09_Bombs
{
	// With every A down, a new wave of them comes in from high above (J8).
	[Fact]
	public void TheStormBombHitsEveryMonsterAndTheCountDrops()
	{
		string prefs = Host.TempPrefs();
		string o = Host.Play("gamemain", J06_Move.Landed + "tap " + J06_Move.At("GravityStormGBtn") + "\nwait 2\nshow MonsterA\nshow Explosion_StormBomb\nscreen\nquit\n", prefs);
		Assert.Contains("Explosion_StormBomb active", o);
		Assert.Contains("[GStormBombText] \"19\"", o);
		Assert.Matches(@"MonsterA active tag=Monster pos=\([-\d.]+, 2[0-3]\d\.\d+,", o);
		string saved = System.IO.File.ReadAllText(prefs);
		Assert.Matches(@"Save_A_1\s+int\s+25", saved);
		Assert.Matches(@"Save_BossKillCount\s+int\s+3[3-9]", saved);
		Assert.Matches(@"Save_B_Bumper\s+int\s+4", saved);
		Assert.Matches(@"Save_D_Crow\s+int\s+0", saved);
	}

	[Fact]
	public void TheBlackHoleCoolsDownAndKillsWhatComesInRange()
	{
		string o = Host.Play("gamemain", J06_Move.Landed + "tap " + J06_Move.At("BlackHoleBombGBtn") + "\ntap " + J06_Move.At("BlackHoleBombGBtn") + "\nscreen\nwait 2.5\nshow Explosion_Blackhole\nprefs\nwait 22\nprefs\nscreen\n");
		string[] p = o.Split("> prefs");
		Assert.Contains("[BlackHoleBombGBtn] icon_skill_bh_bd", p[0]);
		Assert.Contains("Explosion_Blackhole active", p[0]);
		Assert.DoesNotContain("Save_BossKillCount", p[1]);
		Assert.Matches(@"Save_BossKillCount\s+int\s+25", p[2]);
		Assert.Contains("[GBlackholeBombText] \"19\"", p[2]);
		Assert.Contains("[BlackHoleBombGBtn] icon_skill_bh ", p[2]);
	}
}
