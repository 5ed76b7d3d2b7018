/// <summary>
/// How long a dropped black-hole bomb waits to be collected: 10 s in easy mode, 2 s less per
/// harder mode.
/// </summary>
public static class BoomTimer
{
	public static float BlackBombDropLifeTime = 10f;

	public static float GetBlackBombDropLifeTime()
	{
		return BlackBombDropLifeTime - 2f * GameControl.CurrentGameMode;
	}
}
