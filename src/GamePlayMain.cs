/// <summary>
/// Play state shared by the monsters: BossDrillOn while the drill boss is out, and the slow
/// level of the monsters set by MonsterSlowUpdate (0 none).
/// </summary>
public static class GamePlayMain
{
	public static bool BossDrillOn;
	public static int MonsterSlow;

	public static void MonsterSlowUpdate(int Slow)
	{
		MonsterSlow = Slow;
	}
}
