/// <summary>
/// Tutorial flags. Outside the tutorial IsTutorial is false and every pickup counts.
/// </summary>
public static class TutorialSetting
{
	public static bool IsTutorial = false;

	public static bool IsTutorialCaptain = false;

	public static bool IsRocket = false;

	public static bool IsRocketWait1 = false;

	public static bool IsRocketWait2 = false;
}
