using UnityEngine;

public static class GUITextureCount
{
	/// <summary>
	/// The cached texture (or text) while it lives, else the one on the active object of that name
	/// (null when there is none).
	/// </summary>
	public static T FindGUIT<T>(T current, string name) where T : Component
	{
		if (current) return current;
		GameObject found = GameObject.Find(name);
		return found ? found.GetComponent<T>() : null;
	}
}
