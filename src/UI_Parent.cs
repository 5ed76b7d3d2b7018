/// <summary>
/// The HUD's four crystal slots; a stage empties them when it starts.
/// </summary>
public static class UI_Parent {
	public static int[] CrystalSlot = new int[4];
}
