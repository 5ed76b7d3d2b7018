using UnityEngine;

public partial class Explosion_Rocket : MonoBehaviour
{
	public ParticleEmitter ExploEmitter1;

	public ParticleEmitter ExploEmitter2;

	public Explosion_Rocket MyScript;

	private void Start()
	{
	}

	private void OnEnable()
	{
		 // Each enable plays the explosion particles from the start, which suits pooled reuse.
		 base.StartCoroutine(this.ExplosionEffect());
	}
}
