/// <summary>
/// The level chosen to play next; Retry sets it.
/// </summary>
public static class LevelSelectCenter
{
	public static int ISGamehard;
}
