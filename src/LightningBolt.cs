/*
 * While the tutorial is at step 0, each LateUpdate either spins every emitter particle at
 * RandomVec or sets the system's start size, and grows a shared static energy total.
 */
using UnityEngine;

public class LightningBolt : MonoBehaviour {
	public Transform target;
	public int zigs;
	public Transform MyTransform;
	public int RangeFactor;
	public bool IsRandom;
	public int ParticleSize;
	public Particle_Laser_Dec MyParticle_Laser_Dec;
	public static float ParticleEnergy = 0;

	void Start () {
	
	}
	
	Particle[] particles;

	void OnEnable() {
	}

	public float RandomVec;
	void LateUpdate () {
		if(TutorialControl.TutorialStep == 0 )
		{
		particles = particleEmitter.particles;
		if(IsRandom){
		for (int i=0; i < particles.Length; i++) 
		{
			particles[i].angularVelocity = RandomVec;
		}
		}
		particleEmitter.particles = particles;
		
		if(!IsRandom)
			particleSystem.startSize = 2.23f+(ParticleSize *0.4f);
			
			// This runs whatever IsRandom is, because only the size line hangs on the test above;
			// a ParticleSize of 5 adds 0.004 per frame and gives a start size of 4.23.
			ParticleEnergy+=ParticleSize  *0.0008f ;

		}
	}
	
	void OnDisable(){}
}
