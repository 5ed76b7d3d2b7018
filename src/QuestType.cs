/// <summary>
/// The quests of Quest.QuestList; QA counts the monsters killed.
/// </summary>
public enum QuestType
{
	QA
}
