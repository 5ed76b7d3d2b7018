/// <summary>
/// Whether the player's touches steer the game; each stage turns it on at its start.
/// </summary>
public static class TouchControl {
	public static bool IsControl = true;
}
