/// <summary>
/// Level state: whether play has started (the captain has landed), and the planet energy that
/// counts as full, in hundreds (TankLife.TankEnergy 100 fills the bar).
/// </summary>
public static class GameLevelData
{
	public static bool PlayStart;
	public static float EnergyMax = 1f;
}
