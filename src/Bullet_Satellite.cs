/*
 * A monster's satellite bullet. Each activation picks a random heading and lifetime, flies at 5
 * units a second while bursting sparks, and goes inactive 3-4 s later. A Shield hit stops the
 * flight and shows the shield effect. Planet and captain hits can start an explosion.
 */
using UnityEngine;
using System.Collections;

using mset;

public partial class Bullet_Satellite : MonoBehaviour 
{
	public SphereCollider thiscol;
	public MeshRenderer MyRenderer;
	public Bullet_Satellite LandMineScript;
	public Transform MyTransform;

	float RandomTime;
	int RandomRange;

	float ExpTime;
	float RandomChaseTime;

	bool IsRef = false;
	
	public ParticleEmitter MyEmitter1;
	public ParticleEmitter MyEmitter2;
	
	public ParticleEmitter ShieldEmitter;
	
	public int BoolIndex;
	
	float MyRotateFac;
	
	void Start () {

	}

	void OnEnable() {
		RandomTime = Random.Range(0.0f, 1.0f);
		RandomRange = Random.Range(0, 360);
		
		StartCoroutine(DestroyTime());
		StartCoroutine("ExplosionLoop");
		// If the captain is invisible, the bullet deactivates at once, which also stops the
		// coroutines just started.
		if(CaptainLife.CaptainInvisible) MyRecycle();

		IsRef = false;

	}
	
	void OnDisable() {
		MyEmitter1.emit = false;
		MyEmitter2.emit = false;
		ShieldEmitter.emit = false;
	}
	
	void MyRecycle() {
		gameObject.SetActive(false);
	}

	/// <summary>
	/// The bullet flies off at its random heading and sparks every half second until it hits
	/// something.
	/// </summary>
	IEnumerator ExplosionLoop() {
		thiscol.enabled = true;
		MyRenderer.enabled = true;
		MyTransform.rotation = Quaternion.Euler(0, RandomRange, 0);
		while(true) {
			// The bullet moves 5 units per second for half a second and then bursts both emitters,
			// so bursts come about 2.5 units apart.
			for(ExpTime = 0; ExpTime < 0.5f; ExpTime += Time.deltaTime) {
				MyTransform.position += MyTransform.forward * 5f * Time.deltaTime;
				yield return null;
			}
			MyEmitter1.Emit();
			MyEmitter2.Emit();
		}
	}

	/// <summary>
	/// A bullet that hits nothing is gone after 3 to 4 s.
	/// </summary>
	IEnumerator DestroyTime() {
		yield return new WaitForSeconds(3.0f + RandomTime);
		MyRecycle();
	}
	
	void OnTriggerEnter(Collider col) {
		// Attack and Untagged colliders are passed through.
		if(col.gameObject.CompareTag("Attack") || col.gameObject.CompareTag("Untagged")) return;
		
		if(col.gameObject.CompareTag("Shield")) {
			
			StopCoroutine("ExplosionLoop");
			
			IsRef = true;
			
			thiscol.enabled = false;
			MyRenderer.enabled = false;
			MyEmitter1.emit = false;
			MyEmitter2.emit = false;
			ShieldEmitter.emit = true;
			if(TPNetwork.RoomCount > 1) MyEmitter1.SetRPC(true, false);
			if(TPNetwork.RoomCount > 1) MyEmitter2.SetRPC(true, false);
			
			StartCoroutine(Kill_MobControl.ShieldEnergy(0.1f));
			
			return;	
		}
		
		if(col.gameObject.CompareTag("Planet")) {
			// Only the first planet hit while EnemyParent.IsRotate is set starts an explosion,
			// because it clears the flag.
			if(EnemyParent.IsRotate) {
				EnemyParent.IsRotate = false;
				StartCoroutine(Kill_MobControl.ExplosionFall(MyTransform.position, 0, 1));
			}
		}
		
		// Captain hits stop the flight but not DestroyTime, so the bullet still goes inactive at
		// its 3-4 s mark.
		if(col.gameObject.CompareTag("PlayerA")) {
			StopCoroutine("ExplosionLoop");
			StartCoroutine(Kill_MobControl.ExplosionFall(MyTransform.position, 1, 0));
			InGameSoundControl.SoundMSC( SoundDataIndex.Monster_Attk_Explosion_2 );
		}
		
		if(col.gameObject.CompareTag("PlayerR")) {
			CaptainLife.CaptainHit = true;
			StopCoroutine("ExplosionLoop");
			StartCoroutine(Kill_MobControl.ExplosionFall(MyTransform.position, 1, 0));
			InGameSoundControl.SoundMSC( SoundDataIndex.Monster_Attk_Explosion_2 );
		}
	}
}
