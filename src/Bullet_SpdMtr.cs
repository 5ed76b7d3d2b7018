using UnityEngine;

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

	/// <summary>
	/// Records the start y and z, rotates the plane by 0-359 degrees, then pushes along -right with
	/// force 1000, so the launch direction is random.
	/// </summary>
	void OnEnable() {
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
		
		this.rigidbody.AddForce(-1.0f * MyPlane.right * 1000.0f);
	}

	void Start() {
	}
	
	void OnTriggerEnter(Collider col) {
	}
	
	void OnDisable() {
		IsUpdate = false;
		IsRef = false;
	}
	
	/// <summary>
	/// Unparents before deactivating.
	/// </summary>
	void MyRecycle() {
		MyTransform.parent = null;
		this.gameObject.SetActive(false);
		
		IsUpdate = false;
		IsRef = false;
	}
	
	void Update() {
	}
}
