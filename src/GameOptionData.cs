/// <summary>
/// The sound-effect options, from the volume set in the menu (0 to 9): effects are off at 0.
/// </summary>
public static class GameOptionData
{
	public static bool OD_SE { get { return UI_StartMenu.SoundVolumnIndex > 0; } }
	public static float SE_Vol { get { return UI_StartMenu.SoundVolumnIndex / 9f; } }
}
