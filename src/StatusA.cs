/// <summary>
/// Status feats: an item raised to level ten, the power bar raised to level ten.
/// </summary>
public static class StatusA
{
	public static bool[] GetItemLvTen = new bool[1];

	public static bool[] PSAbarLvTen = new bool[1];
}
