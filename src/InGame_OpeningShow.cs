using UnityEngine;

/// <summary>
/// End-of-game and item-text state: whether the last score made the table, and where the last
/// supply was picked up.
/// </summary>
public static class InGame_OpeningShow
{
	public static bool IsFinalWin;
	public static Vector3 Item0_Theta;
}
