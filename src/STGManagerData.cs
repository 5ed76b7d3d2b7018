using UnityEngine;

/// <summary>
/// The stage's data. Mybase is the player's base: the captain.
/// </summary>
public static class STGManagerData
{
	public static bool IsContinue = false;
	public static bool IsHard = false;
	public static int NatureIndex = 0;
	public static int TankInitStockCountHard = 3;
	public static Transform Mybase { get { return BombCaptainLife.MyTransform; } }
}
