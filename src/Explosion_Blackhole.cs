using UnityEngine;
using System.Collections;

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

	/// <summary>
	/// The blast with its sound; its winds start on their own as the object comes on. The
	/// emitters stop once the winds' trails are spent.
	/// </summary>
	private IEnumerator ExplosionEffect()
	{
		MyEmitter1.emit = true;
		MyEmitter2.emit = true;
		base.audio.PlayOneShot(BlackholeBomb_Explosion);
		yield return new WaitForSeconds(MyWind1.TrailEnd);
		MyEmitter1.emit = false;
		MyEmitter2.emit = false;
	}
}
