using System.Text.RegularExpressions;
using Xunit;

/// <summary>Monsters spawn and chase the captain; landmines kill them: blood, kill count, score.</summary>
public class MonstersTests
{
	[Fact]
	public void LandminesKillTheMonstersThatReachTheCaptain()
	{
		string o = Host.Play("gamemain", MoveTests.Landed + "show MonsterA\nwait 21\ntouch 2 " + MoveTests.At("RightPad") + "\nwait 1\nrelease 2\nwait 2\nshow Blood_MonsterA\nprefs\nscreen\nload menu\nprefs\n");
		Assert.Matches(@"MonsterA active tag=Monster pos=\([-\d.]+, 2\d\d\.\d\d,", o);
		Assert.Contains("Blood_MonsterA active", o);
		int kills = int.Parse(Regex.Match(o, @"Save_BossKillCount\s+int\s+(\d+)").Groups[1].Value);
		Assert.InRange(kills, 1, 25);
		Assert.Contains("[ScoreBoard] \"" + 55 * kills + "\"", o);
		Assert.DoesNotContain("Exception", o);
		// Leaving the game kills nothing: the count kept is the kills.
		Assert.Matches(@"load menu\s+> prefs\s+Save_BossKillCount\s+int\s+" + kills + @"\s", o);
	}
}
