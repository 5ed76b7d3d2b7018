/*
 * A pooled mine that arms when enabled and blows up 3 s later. OnEnable shows both child renderers
 * and calls TouchWaitAndExplode every 0.1 s. The first Func that call starts to finish fires the
 * landmine explosion at the mine and recycles it. Start, once per instance, repeats SpawnLandBomb
 * every 0.15 s from 1 s on. Each SpawnLandBomb call places up to four objects from column 12 of
 * TPCode's pool around the mine.
 */
using UnityEngine; 
using System.Collections;

public class LandMineD : TPObject {

public LandMineD LandMineDScript;
public Transform MyTransform;
public MeshRenderer MyRenderer1;
public MeshRenderer MyRenderer2;

float Bullety;
float Bulletz;
/// <summary>
/// Matched against ParticleGunScript.ExponentialIndex when something touches the mine.
/// </summary>
public int BoolIndex=9100;

	
	void OnEnable () {
	 
	InvokeRepeating("TouchWaitAndExplode",0,0.1f);
	
	MyRenderer1.enabled=true;
	MyRenderer2.enabled=true;
	}
	
	// Invokes outlive deactivation, so the repeat that OnEnable starts ends here.
	void OnDisable () {
	CancelInvoke("TouchWaitAndExplode");
	}
	
	void SpawnLandBomb() {
	
		TPCode tpCode=GameObject.Find("TPCode").GetComponent<TPCode>();
		// Each of the four loops claims the first free slot in column 12 and stops; with all 100
		// slots taken, that placement is skipped. The four go 8 units out on +x, -x, -z and +z, at
		// scale 0.4.
		for(int i=0; i<100; i++) 
		{
		if(tpCode.ExponentialProducts[i,12]==false)
		{
		tpCode.ExponentialProducts[i,12]=true;  
										tpCode.ExponentialTrans[i,12].position= new Vector3(transform.position.x+8,
																					 transform.position.y,
																					 transform.position.z)
																	; 
										tpCode.ExponentialTrans[i,12].localScale= new Vector3(0.4f,
																					 0.4f,
																					 0.4f)
																	; 
										tpCode.ExponentialKillMe[i,12]=true;
	break;
	}
	}
	
	for(int i=0; i<100; i++) 
		{
		if(tpCode.ExponentialProducts[i,12]==false)
		{
		tpCode.ExponentialProducts[i,12]=true;  
										tpCode.ExponentialTrans[i,12].position= new Vector3(transform.position.x-8,
																					 transform.position.y,
																					 transform.position.z)
																	; 
										tpCode.ExponentialTrans[i,12].localScale= new Vector3(0.4f,
																					 0.4f,
																					 0.4f)
																	; 
										tpCode.ExponentialKillMe[i,12]=true;
	break;
	}
	}
	
	for(int i=0; i<100; i++) 
		{
		if(tpCode.ExponentialProducts[i,12]==false)
		{
		tpCode.ExponentialProducts[i,12]=true;  
										tpCode.ExponentialTrans[i,12].position= new Vector3(transform.position.x,
																					 transform.position.y,
																					 transform.position.z-8)
																	; 
										tpCode.ExponentialTrans[i,12].localScale= new Vector3(0.4f,
																					 0.4f,
																					 0.4f)
																	; 
										tpCode.ExponentialKillMe[i,12]=true;
	break;
	}
	}
	
	for(int i=0; i<100; i++) 
		{
		if(tpCode.ExponentialProducts[i,12]==false)
		{
		tpCode.ExponentialProducts[i,12]=true;  
										tpCode.ExponentialTrans[i,12].position= new Vector3(transform.position.x,
																					 transform.position.y,
																					 transform.position.z+8)
																	; 
										tpCode.ExponentialTrans[i,12].localScale= new Vector3(0.4f,
																					 0.4f,
																					 0.4f)
																	; 
										tpCode.ExponentialKillMe[i,12]=true;
	break;
	}
	}
	
	}
	
	void Start () {
	InvokeRepeating("SpawnLandBomb", 1.0f, 0.15f);
	}
	
	void OnTriggerEnter (Collider col) {
		if (col.tag == "Player"||col.tag == "Supply"||col.tag == "Enemy"||col.tag == "Temple") {
		     // Every slot whose index equals BoolIndex is set, not only the first, since the loop
		     // has no break.
		     for(int i=0; i<100; i++) 
		{
		if( BoolIndex==ParticleGunScript.ExponentialIndex[i])
		{
		ParticleGunScript.ExponentialSources[i]=gameObject.transform;
		ParticleGunScript.ExponentialProducts[i]=true;
		

		}
		}
		    } else {
		        return;
					}

	}
	/// <summary>
	/// A new 3 s Func starts on every call, so about thirty are running by the time the first ends.
	/// </summary>
	void TouchWaitAndExplode () {
	
	StartCoroutine("Func");

	} 
 
 
/// <summary>
/// Hides the two child renderers and the mine's own renderer before deactivating, so the mine stays
/// hidden until it is fired and enabled again.
/// </summary>
void MyRecycle() {
MyRenderer1.enabled=false;
MyRenderer2.enabled=false;

GetComponent<MeshRenderer>().enabled = false;
			Recycle();
}

/// <summary>
/// Dropped by BulletManager.FireLandmineD where the bumper is: its mesh shows again.
/// </summary>
public void MyFire() {
// Shows only the mine's own renderer; OnEnable turns the two others back on.
GetComponent<MeshRenderer>().enabled = true;
}

/// <summary>
/// Each Func started by TouchWaitAndExplode waits 3 s; the first to end blows the mine up through
/// ParticleManager and recycles it, which stops the others.
/// </summary>
IEnumerator Func() {
yield return new WaitForSeconds(3f);
ParticleManager.FireLandMinDExp(MyTransform.position);
MyRecycle();
}

/// <summary>
/// Back to BulletManager's pool: the mine goes inactive until it is fired again.
/// </summary>
void Recycle() {
gameObject.SetActive(false);
}
}
