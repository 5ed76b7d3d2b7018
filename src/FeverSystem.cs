using UnityEngine;

/// <summary>
/// Each dash or flash hit effect of the tank or the speed motor counts toward the fever.
/// </summary>
public static class FeverSystem
{
	public static bool IsTouchDash = false;
	public static int FeverCount = 0;

	public static void ChkFvrColEffectToTool()
	{
		++FeverCount;
	}
}
