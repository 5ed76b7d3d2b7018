/// <summary>
/// The game states that GameControl.CurrentGameState takes on the way to the drill.
/// </summary>
public static class Constants
{
	public const string GAME_STATE_BEFORE_PREPARE_DRILL = "BeforePrepareDrill";
	public const string GAME_STATE_ON_PREPARE_DRILL = "OnPrepareDrill";
}
