using UnityEngine;

public static class TPMessageManager
{
	/// <summary>
	/// Sends the message to every script of the scene's active objects; no receiver is needed.
	/// </summary>
	public static void Broadcast(string message)
	{
		foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)))
			if (t.parent == null) t.gameObject.BroadcastMessage(message, SendMessageOptions.DontRequireReceiver);
	}
}
