/// <summary>
/// The stage theme: each sky and land plays the music of its own index (Music_InGame.PlayBGM).
/// </summary>
public static class ThemeManagerScript
{
	public static int BgmNum;

	public static void StageInit(int skyLandIndex)
	{
		BgmNum = skyLandIndex;
	}
}
