/// <summary>
/// Multi is set in a multiplayer scene; the single-player game runs with it false.
/// </summary>
public static class InSceneMng
{
	public static bool Multi = false;
}
