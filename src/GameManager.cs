/// <summary>
/// The current tutorial mission and the captain's state. Each mission sets its stage when it
/// begins.
/// </summary>
public static class GameManager {
	public static GameStage MyGameStage = GameStage.Mission1;
	public static GameState MyGameState = GameState.PLAY;
}
