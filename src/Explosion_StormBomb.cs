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

	/// <summary>
	/// Each enable bursts the three emitters and plays the blast.
	/// </summary>
	private void OnEnable()
	{
		ExploEmitter1.Emit();
		ExploEmitter2.Emit();
		ExploEmitter3.Emit();
		base.audio.PlayOneShot(SBomb_Explosion);
	}
}
