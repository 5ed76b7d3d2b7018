using UnityEngine;

/// <summary>
/// While the battle data panel shows, the tank and the speed motor take no dash.
/// </summary>
public static class ColAwayButton
{
	public static bool IsBattleData = false;
}
