/// <summary>
/// Kills of normal monsters, as counted by MonsterManager_Pre.
/// </summary>
public static class KillMobControl
{
	public static int NormalCountA
	{
		get { return MonsterManager_Pre.KillCount[0]; }
	}
}
