/// <summary>
/// Holds one static crystal counter, shared by all code, starting at zero.
/// </summary>
public static class CrystalGetScript {
	public static int CrystalCount;
}
