/// <summary>
/// The play modes in the order of GameControl.CurrentGameMode: easy, hard, super hard.
/// </summary>
public enum GameModeData
{
	Basic,
	Normal,
	Hard
}
