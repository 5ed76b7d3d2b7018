/// <summary>
/// The play mode a tutorial stage runs in, set when the stage starts.
/// </summary>
public static class Options {
	public static int GameMode;
}
