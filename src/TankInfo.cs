using UnityEngine;

/// <summary>
/// The tank's timed states; TankSelect clears them.
/// </summary>
public static class TankInfo
{
	public static bool IsHyper = false;
	public static bool IsImmortal = false;
	public static bool IsInvisible = false;
}
