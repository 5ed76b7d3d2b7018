using UnityEngine;

/// <summary>
/// The speed motor's item slots: IsItemRun[i] is 1 while item i is running (9 is the storm bomb).
/// </summary>
public static class Speeder
{
	public static int[] IsItemRun = new int[10];
}
