/// <summary>
/// meventidle holds while the captain is in his intro event; the pads answer only once it ends,
/// when Mission1's play starts.
/// </summary>
public static class PlayerObject {
	public static bool meventidle = true;
}
