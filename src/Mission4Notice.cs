using UnityEngine;

/// <summary>
/// Mission4's banner texture, loaded from Resources.
/// </summary>
public static class Mission4Notice {
	public static Texture GUI_TankChange { get { return Resources.Load("Textures/GUI_TankChange") as Texture; } }
}
