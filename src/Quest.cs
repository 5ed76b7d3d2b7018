/// <summary>
/// A quest and how far it has come. QA, the monster kills, reads the kill count.
/// </summary>
public class Quest
{
	public static Quest[] QuestList = { new Quest() };

	public int Now
	{
		get { return MonsterManager_Pre.KillCount[0]; }
	}
}
