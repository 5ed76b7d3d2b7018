/*
 * A speed-motor bullet from BulletManager's pool. On activation it gives its plane a random roll
 * and is pushed along the plane's negative right axis. In single-player, after a random delay
 * under 1 s, it holds its starting height and trails sparks. It goes inactive on a Monster hit or
 * 2 s after activation.
 */
using UnityEngine;
using System.Collections;

using mset;
public partial class Bullet_SpdMtr : MonoBehaviour 
{
	public MeshRenderer MyRenderer;
	public SphereCollider thiscol;
	public Bullet_SpdMtr LandMineScript;
	public Transform MyTransform;
	public Transform MyPlane;
	
	string entercolname;
	
	float Bullety;
	float Bulletz;

	bool IsUpdate;
	
	float RandomTime;
	int RandomRange;
	
	public int BoolIndex;
	
	float ExpTime;
	float RandomChaseTime;

	bool InBH = false;
	bool IsRef = false;
	
	public ParticleEmitter MyEmitter1;
	public ParticleEmitter MyEmitter2;
	
	public ParticleEmitter ShieldEmitter;
	
	float MyRotateFac;

	void OnEnable() {
		// Only single-player starts the height lock and trail. Clearing IsUpdate below does not
		// stop it, because the coroutine first waits RandomTime.
		if( false == InSceneMng.Multi ) StartCoroutine(ExplosionLoop());
		RandomTime = Random.Range(0.0f, 1.0f);
		RandomRange = Random.Range(0, 360);
		
		Bullety = this.gameObject.transform.position.y;
		Bulletz = this.gameObject.transform.position.z;
		
		MyPlane.localRotation = Quaternion.Euler(0f, 0f, RandomRange);
		
		StartCoroutine(DestroyTime());
		if(CaptainLife.CaptainInvisible) MyRecycle();
		
		IsUpdate = false;
		IsRef = false;
		
		// A force of 1000 along -MyPlane.right, so the random roll sets the direction of travel.
		this.rigidbody.AddForce(-1.0f * MyPlane.right * 1000.0f);
	}

	void Start() {
	}
	
	// 몬스터에 맞으면 터지고 풀로 돌아간다
	void OnTriggerEnter(Collider col) {
		entercolname = col.name;
		if(col.gameObject.tag == "Monster") {
			MyEmitter1.Emit();
			MyRecycle();
		}
	}
	
	void OnDisable() {
		IsUpdate = false;
		IsRef = false;
	}
	
	void MyRecycle() {
		MyTransform.parent = null;
		this.gameObject.SetActive(false);
		
		IsUpdate = false;
		IsRef = false;
	}
	
	// 높이를 고정한 뒤로는 쏜 높이를 지키며 날아간다
	void Update() {
		if(IsUpdate) MyTransform.position = new Vector3(MyTransform.position.x, Bullety, MyTransform.position.z);
	}
	
	/// <summary>
	/// After RandomTime the shot keeps its height and trails sparks every 0.1 s.
	/// </summary>
	IEnumerator ExplosionLoop() {
		yield return new WaitForSeconds(RandomTime);
		IsUpdate = true;
		while(IsUpdate) {
			MyEmitter2.Emit();
			yield return new WaitForSeconds(0.1f);
		}
	}
	
	// ! 2초 뒤 풀로 돌아간다
	IEnumerator DestroyTime() {
		yield return new WaitForSeconds(2f);
		MyRecycle();
	}
}
