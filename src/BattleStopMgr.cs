using UnityEngine;

/// <summary>
/// The battle stops while the tank select screen shows (UI_Captain.CheckShowTankSelect sets
/// TankSelect.ShowTankSelect); its touches then go to TankSelect's buttons.
/// </summary>
public static class BattleStopMgr
{
	public static bool IsBattleStop { get { return TankSelect.ShowTankSelect; } }
	public static bool IsInvasibleStop = false;
}
