using UnityEngine;

/// <summary>
/// Set once the start guide is touched: the camera's start motion has ended.
/// </summary>
public static class CameraCtrl
{
	public static bool IsStartEnd = false;
}
