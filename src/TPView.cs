using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The scripts that take RPC calls, in the order they were added.
/// </summary>
public static class TPView
{
	public static List<MonoBehaviour> Scripts = new List<MonoBehaviour>();

	public static void AddForRPC(MonoBehaviour script)
	{
		if (!Scripts.Contains(script)) Scripts.Add(script);
	}

	public static void Remove_Scripts_For_RPC(MonoBehaviour script)
	{
		Scripts.Remove(script);
	}

	/// <summary>
	/// Removes every script of the object whose script sits at that index.
	/// </summary>
	public static void Remove_Object_For_RPC(int index)
	{
		GameObject go = Scripts[index].gameObject;
		Scripts.RemoveAll(s => s == null || s.gameObject == go);
	}
}
