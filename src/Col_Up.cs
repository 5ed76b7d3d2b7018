using UnityEngine;

/// <summary>
/// The "Col_Up" button: while it is hit or moving, the tank and the speed motor take no dash.
/// </summary>
public static class Col_Up
{
	public static bool BoolHit = false;
	public static bool IsButtonTranslate = false;
}
