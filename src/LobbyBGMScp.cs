/// <summary>
/// Whether the lobby music may play at full volume; a finished tutorial stage turns it off.
/// </summary>
public static class LobbyBGMScp
{
	public static bool IfVolume = true;
}
