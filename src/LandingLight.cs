using UnityEngine; 

/// <summary>
/// The landing light: a line of zigs particles down from MyTransform, shaken by RandomVec when
/// IsRandom. Each time it is turned on it grows by ParticleGrow a second to size RangeFactor,
/// then shrinks by ParticleShrink a second and turns itself off.
/// </summary>
public class LandingLight : MonoBehaviour {

public LandingLight MyScript;
	public int zigs;
    public Transform MyTransform;
    public int RangeFactor;

    public bool IsRandom;
    public float ParticleSize;
    public float ParticleGrow;
    public float ParticleShrink;
	
    private Particle[] particles;

    public float RandomVec;

    public static float ParticleEnergy = 0;

	bool IsShrink;

	void Start () {
		particles = new Particle[zigs];
	}
	
	void OnEnable () {
		ParticleSize = 0;
		IsShrink = false;
	}
	
	void LateUpdate () {
		if(!IsShrink) IsShrink = (ParticleSize += ParticleGrow * Time.deltaTime) >= RangeFactor;
		else if((ParticleSize -= ParticleShrink * Time.deltaTime) <= 0) gameObject.SetActive(false);
		for (int i = 0; i < particles.Length; ++i)
		{
			particles[i].position = MyTransform.position + Vector3.down * i + (IsRandom ? Random.Range(-RandomVec, RandomVec) * Vector3.right : Vector3.zero);
			particles[i].size = ParticleSize;
			particles[i].energy = 1;
		}
		particleEmitter.particles = particles;
	}
}
