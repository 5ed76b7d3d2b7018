/// <summary>
/// The mode being played, as chosen on the menu.
/// </summary>
public static class GameStatusData
{
	public static GameModeData PlayMode
	{
		get { return (GameModeData)GameControl.CurrentGameMode; }
	}
}
