using UnityEngine;

/// <summary>
/// RetEnergy is cleared when the player continues.
/// </summary>
public static class TTButton
{
	public static bool RetEnergy = false;
}
