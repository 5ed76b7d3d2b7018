using UnityEngine; 
using System.Collections;

public class LandBomb : TPObject { 

public Transform MyTransform;
public SphereCollider MyCollider;

public int BoolIndex=30;
 
	float ExplosionCountDown;
public LandBomb MyLandBombScript;
int accumulate;
bool IsDead=false;

public ParticleEmitter MyEmitter1;
public ParticleEmitter MyEmitter2; 
public LandmineExplosion ExploScript;

	float RandomTime;
	void Start () {
	 
	}	
	
	void OnDisable () {
	 	MyEmitter1.emit=false;
		MyEmitter2.emit=false;
	}
	
	void OnEnable () {
   
 
	}
	


 
	
	void OnTriggerEnter (Collider col) {
		// IsDead stops repeated triggers from exploding the same mine twice.
		if ((col.tag == "Supply"||col.tag == "Temple"||col.tag == "Player")&&IsDead==false) {
			IsDead=true;

		TPCode tpCode=GameObject.Find("TPCode").GetComponent<TPCode>();
		// Claims the first free slot in column 0 of TPCode's 100-slot pool. If all slots are
		// taken, no slot is claimed.
		for(int i=0; i<100; i++) 
		{
		if(tpCode.ExponentialProducts[i,0]==false)
		{
		  tpCode.ExponentialProducts[i,0]=true;  
										tpCode.ExponentialTrans[i,0]= MyTransform;
										tpCode.ExponentialKillMe[i,0]=true;
	break;
	}
	}
   
	StartCoroutine("Explode");
	MyRecycle();
		    } else {
		        return;
					}
				 
			
	}
	
	/// <summary>
	/// Clears IsDead and sets BoolIndex to 0 before returning the object to the pool.
	/// </summary>
	void MyRecycle() {
		 
		IsDead=false;	 
		
					BoolIndex=0;
		Recycle();
	
	}

	/// <summary>
	/// Placed by BulletManager.FireLandBomb: the bomb comes out armed, its first emitter burning.
	/// </summary>
	public void MyFire() {
		gameObject.SetActive(true);
		MyEmitter1.emit=true;
		MyEmitter2.emit=false;
	}

	/// <summary>
	/// The blast goes off where the bomb lay, from ParticleManager's landmine explosions, before
	/// MyRecycle takes the bomb away.
	/// </summary>
	IEnumerator Explode() {
		ParticleManager.FireLandMinDExp(MyTransform.position);
		yield break;
	}

	/// <summary>
	/// Back to BulletManager's pool: the bomb goes inactive until it is placed again.
	/// </summary>
	void Recycle() {
		gameObject.SetActive(false);
	}
}
