using UnityEngine; 
using System.Collections;

public class LandmineExplosion : MonoBehaviour {

public ParticleEmitter MyT1Emitter;
public ParticleEmitter MyT2Emitter;
public LandmineExplosion MyScript;
public Transform MyExploTransform1;
public Transform MyExploTransform2;
public int BoolIndex=12;
public ParticleEmitter MyExplosionEmitter;
public ParticleEmitter Fire1Emitter;
public ParticleEmitter Fire2Emitter;
public ParticleEmitter Psmoke3;

	void Start () {
	}
	
	/// <summary>
	/// Explode restarts every time the object is enabled from the pool.
	/// </summary>
	void OnEnable () {
	StartCoroutine("Explode");
	}
	
	/// <summary>
	/// The blast, its two fires and the two trails at once; the blast stops after a second while
	/// the fires and the smoke burn on.
	/// </summary>
	IEnumerator Explode () {
	MyExplosionEmitter.emit=true;
	Fire1Emitter.emit=true;
	Fire2Emitter.emit=true;
	MyT1Emitter.Emit();
	MyT2Emitter.Emit();
	yield return new WaitForSeconds(1f);
	MyExplosionEmitter.emit=false;
	}
	
	/// <summary>
	/// Lights the smoke at amount particles a second.
	/// </summary>
	public void StartSetting (int amount) {
	Psmoke3.minEmission=amount;
	Psmoke3.maxEmission=amount;
	Psmoke3.emit=true;
	}
}
