using UnityEngine;

/// <summary>
/// The particle gun's 100 slots: a slot whose ExponentialIndex matches a D landmine's BoolIndex
/// takes the mine as its source when the mine is touched, and its product flag is set.
/// </summary>
public static class ParticleGunScript
{
	public static int[] ExponentialIndex = new int[100];
	public static bool[] ExponentialProducts = new bool[100];
	public static Transform[] ExponentialSources = new Transform[100];
}
