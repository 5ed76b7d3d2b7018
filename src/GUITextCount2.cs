using UnityEngine;

public static class GUITextCount2
{
	/// <summary>
	/// The cached text while it lives, else the GUIText of the active object of that name (null when
	/// there is none).
	/// </summary>
	public static GUIText FindGT(GUIText current, string name)
	{
		return GUITextureCount.FindGUIT(current, name);
	}
}
