using UnityEngine; 

public class LandmineExplosion : MonoBehaviour {

public ParticleEmitter MyT1Emitter;
public ParticleEmitter MyT2Emitter;
public LandmineExplosion MyScript;
public Transform MyExploTransform1;
public Transform MyExploTransform2;
public int BoolIndex=12;

	void Start () {
	}
	
	/// <summary>
	/// Explode restarts every time the object is enabled from the pool.
	/// </summary>
	void OnEnable () {
	StartCoroutine("Explode");
	}
}
