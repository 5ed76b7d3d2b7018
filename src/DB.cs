using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tutorial's shared state: its backgrounds, the item and enemy lists that lightning carriers
/// join, and the flags of its intro and waves.
/// </summary>
public static class DB {
	public static BackGroundManagerScript[] BG = new BackGroundManagerScript[0];
	public static List<MonoBehaviour> ItemTypeS = new List<MonoBehaviour>();
	public static List<MonoBehaviour> EnemyControlS = new List<MonoBehaviour>();
	public static bool HelpStart;
	public static float HelpRotateValue;
	public static bool PlayWave;
	public static bool FireIndex;
	public static bool SetUIIndex;
	public static int LevelSpawnControl;
	public static bool LightCarrierSpawnIndex;
}
