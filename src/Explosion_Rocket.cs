/*
 * Plays a short blast each time the object is enabled: a coroutine turns both particle emitters
 * on, waits half a second, then turns them off.
 */
using UnityEngine;
using System.Collections;

public partial class Explosion_Rocket : MonoBehaviour
{
	public ParticleEmitter ExploEmitter1;

	public ParticleEmitter ExploEmitter2;

	public Explosion_Rocket MyScript;

	private void Start()
	{
	}

	/// <summary>
	/// Starting the burst here rather than in Start, which runs once, makes it replay on every
	/// re-enable.
	/// </summary>
	private void OnEnable()
	{
		 base.StartCoroutine(this.ExplosionEffect());
	}

	/// <summary>
	/// Both emitters burst for half a second.
	/// </summary>
	private IEnumerator ExplosionEffect()
	{
		ExploEmitter1.emit = true;
		ExploEmitter2.emit = true;
		// WaitForSeconds counts scaled time, so while timeScale is zero the emitters stay on.
		yield return new WaitForSeconds(0.5f);
		ExploEmitter1.emit = false;
		ExploEmitter2.emit = false;
	}
}
