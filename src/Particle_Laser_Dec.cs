/*
 * Varies a laser-style particle effect over time. While the component is enabled, a coroutine
 * picks one of three textures at random for MyMaterial, gives it to the particle renderer, and
 * rewrites every live particle of the attached emitter with a random size, energy and velocity
 * plus a fixed rotation, spin and colour. It then waits a random time and repeats. OnEnable and
 * OnDisable start and stop the coroutine by its name string, so that string must match the method
 * name.
 */
using UnityEngine;
using System.Collections;

public class Particle_Laser_Dec : MonoBehaviour
{
	public int zigs = 0;
	
	public Transform MyTransform;
	public ParticleRenderer MyParticleRenderer;
	
	public int RangeFactor;
	public float EnergyMax;
	public float EnergyMin;
	public int SizeMax;
	public int SizeMin;
	public float TimeMin;
	public float TimeMax;
	
	private float ParticleEnergy;
	private float ParticleWait;
	private int ParticleSize;
	private int ParticleRange;
	
	
	public Material MyMaterial;
	
	public Texture MyTexture1;
	public Texture MyTexture2;
	public Texture MyTexture3;
	
	Particle[] particles;
	
	void Start ()
	{
		particles = particleEmitter.particles;	
	}
	
	void OnEnable ()
	{
		StartCoroutine("LaserDecDelegate");
	}
	
	void OnDisable ()
	{
		StopCoroutine("LaserDecDelegate");
	}
	

	IEnumerator LaserDecDelegate ()
	{
		while(true)
		{
			// The int overload of Random.Range excludes its upper bound, so this picks 0, 1 or 2
			// and one of the three cases always runs.
			switch(Random.Range(0,3))
			{
			case 0 :
				MyParticleRenderer.material = MyMaterial;
				MyParticleRenderer.material.mainTexture = MyTexture1;
				break;
			case 1 :
				MyParticleRenderer.material = MyMaterial;
				MyParticleRenderer.material.mainTexture = MyTexture2;
				break;
			case 2 :
				MyParticleRenderer.material = MyMaterial;
				MyParticleRenderer.material.mainTexture = MyTexture3;
				break;
			}
	
			// Each particle rolls its own energy, size and velocity, but the wait uses only the
			// last particle's roll. With zero particles the wait keeps its previous value, which
			// starts at 0. The particles are read each pass, as the emitter's count changes.
			particles = particleEmitter.particles;
			for (var i = 0; i < particleEmitter.particleCount; i++) 
			{
				ParticleEnergy = Random.Range(EnergyMin,EnergyMax);
				// SizeMax is also exclusive here, so sizes run from SizeMin to SizeMax - 1.
				ParticleSize = Random.Range(SizeMin,SizeMax);
				// The spread grows with the live particle count. With 4 particles and RangeFactor
				// 5, ParticleRange is drawn from 0 to 19, and each velocity axis is then drawn
				// from -ParticleRange to ParticleRange - 1.
				ParticleRange = Random.Range(0,particleEmitter.particleCount * RangeFactor);
				ParticleWait = Random.Range(TimeMin,TimeMax);
				particles[i].rotation = 90;
				particles[i].angularVelocity = 10;
				particles[i].size = ParticleSize;
				particles[i].energy = ParticleEnergy;
				particles[i].velocity = new Vector3 (Random.Range(-ParticleRange,ParticleRange),Random.Range(-ParticleRange,ParticleRange),Random.Range(-ParticleRange,ParticleRange));
				// Color.Lerp clamps its t to 0..1, so a t of 3 yields plain cyan.
				particles[i].color =Color.Lerp (Color.blue, Color.cyan, 3);
			}
			// The edits on the array take effect only once it is assigned back to the emitter.
			particleEmitter.particles = particles;

			
			yield return new WaitForSeconds(ParticleWait);
		}

	}
	

}
