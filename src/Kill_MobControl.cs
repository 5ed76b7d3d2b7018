using System.Collections;
using UnityEngine;

/// <summary>
/// Kills and blasts of the enemy side: the first boss kill, shield energy, and the explosion where
/// an enemy shot lands.
/// </summary>
public static class Kill_MobControl
{
	public static bool FBossAKillYN = false;

	public static float Shield = 1f;

	/// <summary>
	/// The blast lands a frame later: a rocket blast where it hit a player body, a mine blast where it
	/// hit the ground.
	/// </summary>
	public static IEnumerator ExplosionFall(Vector3 position, int playerHit, int planetHit)
	{
		yield return null;
		if (playerHit > 0) ParticleManager.FireRocketExplosion(position, null);
		if (planetHit > 0) ParticleManager.FireLandMinDExp(position);
	}

	public static IEnumerator ShieldEnergy(float drain)
	{
		Shield -= drain;
		if (Shield < 0f) Shield = 0f;
		yield break;
	}
}
