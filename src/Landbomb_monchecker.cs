using UnityEngine;

/// <summary>
/// Holds the land bombs that the monsters of the current stage check for.
/// </summary>
public static class Landbomb_monchecker {
	public static Transform[] LandBombTrans = new Transform[0];

	// Takes the stage's land bombs from StaticValue.
	public static void SetLandBombTrans() {
		LandBombTrans = StaticValue.LandBombTrans;
	}
}
