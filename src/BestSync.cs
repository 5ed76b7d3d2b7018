/// <summary>
/// Frame and sync counters, reset when the tutorial's play begins.
/// </summary>
public static class BestSync {
	public static int MyFrame;
	public static int MySyncIndex;
}
