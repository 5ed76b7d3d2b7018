using UnityEngine;
public class TankLight : MonoBehaviour{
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
	
	
	
	// 업데이트 이후
	void LateUpdate()
	{
	}
	
	
	void OnDisable()
	{
		
	}
}
