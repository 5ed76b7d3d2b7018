using UnityEngine;

/// <summary>
/// Spawns effects where they face the camera, from ParticleManager's pools.
/// </summary>
public static class Particle_SpawnManager
{
	public static void FireRocketExplosion(Vector3 SpawnPosition)
	{
		ParticleManager.FireRocketExplosion(SpawnPosition, TempCamera.MyTransform);
	}

	/// <summary>
	/// A rocket's blast on a monster (its MonBoom): the big CBB rocket's (Index 1) or a plain one.
	/// </summary>
	public static void FireRocketExplosion(Vector3 SpawnPosition, int Index)
	{
		if (Index == 1) ParticleManager.FireRocketCBBExplosion(SpawnPosition, TempCamera.MyTransform);
		else FireRocketExplosion(SpawnPosition);
	}
}
