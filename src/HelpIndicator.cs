/// <summary>
/// Whether the helper indicator shows; a lightning carrier turns it on when it appears.
/// </summary>
public static class HelpIndicator {
	public static bool MyVisibility;
}
