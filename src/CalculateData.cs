using UnityEngine;

/// <summary>
/// Values worked out from the device: a 4:3 screen is a tablet.
/// </summary>
public static class CalculateData
{
	public static Resolution Resolution = Screen.width * 3 == Screen.height * 4 ? Resolution.TABLET : Resolution.PHONE;
}
