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
}
