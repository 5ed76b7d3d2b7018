using UnityEngine; 

/// <summary>
/// Holds configuration fields only. Its update methods are empty.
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

	void Start () {
	}
	
	void OnEnable () {
	}
	
	void LateUpdate () {
	}
}
