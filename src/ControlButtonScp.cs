using UnityEngine;
using System.Collections;

/// <summary>
/// The captain's control buttons, shown or hidden on the next frame. With no button named, the
/// fire control alone comes back (or goes).
/// </summary>
public static class ControlButtonScp {
	public static IEnumerator ShowButton(GUITexture button, bool show) {
		yield return null;
		if (button) button.enabled = show;
		StaticValue.IsFireActive = show;
	}
}
