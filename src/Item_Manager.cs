using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Recycled item drops wait in BombStock until they are used again.
/// </summary>
public static class Item_Manager
{
	public static List<GameObject> BombStock = new List<GameObject>();
}
