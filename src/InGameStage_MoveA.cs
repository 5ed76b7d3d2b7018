/// <summary>
/// BackYN is set once the player has moved back to the start area of the stage.
/// </summary>
public static class InGameStage_MoveA
{
	public static bool BackYN = false;
}
