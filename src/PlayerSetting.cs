/// <summary>
/// Which of the two rocket pickups the launcher has dropped.
/// </summary>
public static class PlayerSetting
{
	public static bool IsRocketDropCount1 = false;

	public static bool IsRocketDropCount2 = false;
}
