/// <summary>
/// Shared values. GameMode 2 is the tutorial run (GlobalValue.SetGameMode changes it; the menu's
/// Tutorial button sets it, the tutorial's end clears it); RECORD_APPER_TIME is the seconds before
/// the best-times board shows; ConcentrateTankZ is the z a landing tank slides to.
/// </summary>
public static class CommonConst
{
	public static int GameMode = 2;
	public const float RECORD_APPER_TIME = 3f;
	public const float ConcentrateTankZ = 0f;
}
