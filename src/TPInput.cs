/*
 * Passes a mouse-button query straight through to Unity's Input.GetMouseButton.
 */
using UnityEngine;

public static class TPInput
{
	public static bool GetMouseButton(int button)
	{
		return Input.GetMouseButton(button);
	}
}
