using UnityEngine;

/// <summary>
/// The black-hole effect that swallows the captain at the game's end. EXP is its explosion mode.
/// </summary>
public static class BlackHole
{
	public const int EXP = 1;

	public static GameObject Prefab
	{
		get { return (GameObject)Resources.Load("Effect/BlackHole"); }
	}
}
