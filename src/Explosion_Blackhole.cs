using UnityEngine;

public partial class Explosion_Blackhole : MonoBehaviour
{
	public ParticleEmitter MyEmitter1;

	public ParticleEmitter MyEmitter2;

	public Explosion_Blackhole_Wind MyWind1;

	public Explosion_Blackhole_Wind MyWind2;

	public Explosion_Blackhole_Wind MyWind3;

	public Explosion_Blackhole MyScript;

	public AudioClip BlackholeBomb_Explosion;

	private void Start()
	{
	}

	private void OnEnable()
	{
		 // Starts the effect on each enable, so a pooled explosion plays again every time it is
		 // reused.
		 base.StartCoroutine(this.ExplosionEffect());
	}

	private void OnDisable()
	{
	}
}
