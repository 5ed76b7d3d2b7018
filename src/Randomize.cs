using UnityEngine;

/// <summary>
/// The game's random numbers, drawn from the engine's seeded generator.
/// </summary>
public static class Randomize {
	// An integer from min up to, not including, max.
	public static int Range(int min, int max) {
		return Random.Range(min, max);
	}
}
