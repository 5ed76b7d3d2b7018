using UnityEngine;

public static class GUITextureCount
{
	/// <summary>
	/// The cached texture while it lives, else the GUITexture of the active object of that name
	/// (null when there is none).
	/// </summary>
	public static GUITexture FindGUIT(GUITexture current, string name)
	{
		if (current) return current;
		GameObject obj = GameObject.Find(name);
		return obj ? obj.guiTexture : null;
	}
}
