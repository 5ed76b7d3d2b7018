/*
 * A blood particle that starts still. After colorAnimation.Length minus 0.01 seconds (5 colour
 * keys give 4.99 s), it takes a random drift of up to 2 sideways and -1 to 3 upward.
 */
using UnityEngine;
using System.Collections;
using mset;

public class Blood_MonsterA : MonoBehaviour {
	public ParticleEmitter MyEmitter;
	public Transform MyTransform;
	public Blood_MonsterA MyScript;
	public ParticleAnimator MyAnimator;
	
	void Start () {
		MyEmitter.localVelocity = Vector3.zero;
	}
	
	void OnEnable() {
		StartCoroutine(CR_AlphaChange());
	}
	
	IEnumerator CR_AlphaChange()
	{
		yield return new WaitForSeconds(MyAnimator.colorAnimation.Length - 0.01f);
		MyEmitter.localVelocity = new Vector3(Random.Range(-2.0f, 2.0f), Random.Range(-1.0f, 3.0f), Random.Range(-2.0f, 2.0f));
	}
}
