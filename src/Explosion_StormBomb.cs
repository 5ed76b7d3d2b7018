using UnityEngine;

/// <summary>
/// Storm bomb explosion with three particle emitters and its own sound clip.
/// </summary>
public class Explosion_StormBomb : MonoBehaviour
{
	public ParticleEmitter ExploEmitter1;

	public ParticleEmitter ExploEmitter2;

	public ParticleEmitter ExploEmitter3;

	public Transform MyTransform;

	public Explosion_StormBomb MyScript;

	public AudioClip SBomb_Explosion;

	private void Start()
	{
	}

	private void OnEnable()
	{
	}
}
