/// <summary>
/// The quest-count message texts; $KILLCOUNT is replaced by the count.
/// </summary>
public class QuestCountMessage
{
	public static QuestCountMessage INSTANCE = new QuestCountMessage();

	private string[] Texts = { "You destroyed $KILLCOUNT monsters" };

	public CString Msg(eQuestCount message)
	{
		return new CString(Texts[(int)message]);
	}
}
