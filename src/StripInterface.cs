/// <summary>
/// The strip (demo) mode of the other game versions; off in this one.
/// </summary>
public static class StripInterface
{
	static bool StripMode;

	public static bool GetStripMode()
	{
		return StripMode;
	}
}
