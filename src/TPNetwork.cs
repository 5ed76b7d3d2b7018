/// <summary>
/// The multiplayer layer's state. The single-player game is one player in its own room, and its
/// objects have no network index (EMPTY).
/// </summary>
public static class TPNetwork
{
	public const int EMPTY = -1;
	public static int RoomCount = 1;
}
