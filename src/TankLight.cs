using UnityEngine;
public class TankLight : TPObject{
	public int zigs = 30;
	public Transform MyTransform;
	public float RandomVec;
	
	public int RangeFactor;
	public bool IsRandom;
	
	public int ParticleSize;
	
	public Particle_Laser_Dec MyParticle_Laser_Dec;
	
	private Particle[] particles;
	
	
	static  public float ParticleEnergy = 0;
	
	// 처음 
	void Start ()
	{
		// The particle buffer is sized from zigs only once, at Start. Changing zigs later does not
		// resize it.
		particles = new Particle[zigs];
		
		ParticleSize = 0;
	}
	
	
	// 입장
	void OnEnable ()
	{
		// Effect 40 is attached 0.2 seconds after every enable.
		StartCoroutine(// * 0.2초 딜레이
		this.TPWaitForTime(0.2f, delegate(TPCode t) 
		{
			EffectSystem.CreateEffect(40, MyTransform.position, MyTransform.rotation, MyTransform);
		}));

	}
	
	
	
	/// <summary>
	/// The light's zigs particles run from here to MyTransform, shaken by RandomVec when IsRandom;
	/// the light grows one size a frame up to RangeFactor.
	/// </summary>
	void LateUpdate()
	{
		for (int i = 0; i < particles.Length; ++i)
		{
			particles[i].position = Vector3.Lerp(transform.position, MyTransform.position, (float)i / zigs) + (IsRandom ? Random.Range(-RandomVec, RandomVec) * Vector3.right : Vector3.zero);
			particles[i].size = ParticleSize;
			particles[i].energy = 1;
		}
		particleEmitter.particles = particles;
		if(ParticleSize < RangeFactor) ++ParticleSize;
	}
	
	// 꺼지면 빛을 거두고, 다음에 다시 0부터 자란다
	void OnDisable()
	{
		ParticleSize = 0;
		particleEmitter.ClearParticles();
	}
}
