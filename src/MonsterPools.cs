using UnityEngine;

/// <summary>
/// The monster pools of MonsterManager_Pre. A despawned monster stays in its slot, inactive, until
/// GenerateAllMon spawns it again.
/// </summary>
public static class MonsterPools
{
	public static void Despawn(GameObject Monster)
	{
		Monster.SetActive(false);
	}
}
