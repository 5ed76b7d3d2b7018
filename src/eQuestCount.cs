/// <summary>
/// The quest-count messages of QuestCountMessage.
/// </summary>
public enum eQuestCount
{
	IphoneMonsterKill
}
