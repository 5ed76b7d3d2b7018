/*
 * Each time the object is enabled, it waits 0.2 s, sets the emitter's local velocity along -z to
 * three times MyScript's z scale, and emits one burst.
 */
using UnityEngine;
using System.Collections;

public class Particle_Laser_Hit : MonoBehaviour
{
	public ParticleEmitter MyT1Emitter;
	
	public Particle_Laser_Hit MyScript;
		
	public Transform MyTransform;
	
	void Start()
	{
		
	}
	
	void OnEnable()
	{
		StartCoroutine(HitEmitDelegate());
	}
	
	
	
	IEnumerator HitEmitDelegate()
	{
		yield return new WaitForSeconds(0.2f);
		MyT1Emitter.localVelocity = new Vector3(0,0,MyScript.MyTransform.localScale.z * -3f);
		MyT1Emitter.Emit();	
	}
	

}
