using UnityEngine;

/// <summary>
/// The boss's automatic progress. BossActStop holds the boss while the player continues.
/// </summary>
public static class AutomaticTheProgress
{
	public static bool BossActStop = false;
}
