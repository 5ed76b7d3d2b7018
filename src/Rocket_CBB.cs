/*
 * A player rocket drawn from the launcher's pool. Each enable rolls a turn rate of 30 to 54 and a
 * speed of 30 to 44. Two named coroutines then steer it toward the nearest active monster A and
 * fly it forward for up to five seconds, after which it gives back its launcher slot and
 * deactivates. Hitting a Monster deals damage scaled by the bonus rate and sends messages to it.
 * Hitting the Captain while he is not immune starts a burn. Either hit moves the rocket far below
 * the field, hides its mesh and spawns a fire ring at the hit point.
 */
using UnityEngine;
using System.Collections;

public partial class Rocket_CBB : TPObject
{
	public SphereCollider MyCollider;
	
	public Transform MyTransform;
	public Transform MyShadow;
	
	public Rocket_CBB RocketScript;
	
	/// <summary>
	/// Values below 100 count toward FireIndex; 1001 sends MonBoom with 1 instead of 0.
	/// </summary>
	public int BoolIndex;
		
	private bool IsChase;
	
	public MeshRenderer MyRenderer;
	public MeshRenderer MyShadowRenderer;
	
	private int RandomSpeed;
	
	private float RandomRotate;
	
	public ParticleEmitter MyFireEmitter;
	
	private GameObject FireRingPrefab;
	private Transform TempTrans;
	private GameObject TempGObj;
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		// Both Random.Range calls use int bounds, so their maximums are exclusive.
		RandomRotate = Random.Range(30,55);
		RandomSpeed = Random.Range(30,45);
		
		IsChase = true;
		
		StartCoroutine("RotateDelegate");
		StartCoroutine("ChaseDelegate");
	}
	
	void OnDisable ()
	{
		StopCoroutine("RotateDelegate");
		StopCoroutine("ChaseDelegate");
	}
	
	void MyRecycle ()
	{
		if(BoolIndex < 100)
		{
			RocketLauncherControl.FireIndex -= 1;
		}
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Monster")
		{
			// A force of 10 with BonusRate[0] of 1.25 gives 12, since the cast drops the fraction.
			col.gameObject.GetComponent<A_MonsterEvent>().lifeController.PlusDamage(ReadMonsterForce(10));
			col.gameObject.BroadcastMessage("MonCheck");
			if(BoolIndex == 1001)
			{
				col.gameObject.BroadcastMessage("MonBoom",1);
			}
			else
			{
				col.gameObject.BroadcastMessage("MonBoom",0);
			}
			Vector3 hit = MyTransform.position;
			// The rocket is parked at y -100 rather than deactivated, so ChaseDelegate keeps
			// running and still recycles it when its time is up.
			MyTransform.position = new Vector3(0,-100,0);
			transform.localRotation = Quaternion.Euler(0,0,0);
			MyCollider.isTrigger = true;
			MyRenderer.enabled = false;
			MyShadowRenderer.enabled = true;
			
			MyFireEmitter.enabled = false;
			FireRingPrefab = (GameObject) Resources.Load("Boss01/Rocket/FireRing");
			TempGObj = (GameObject) Instantiate(FireRingPrefab,hit, Quaternion.identity);
			
			TempTrans = TempGObj.transform;
			TempTrans.localRotation =  Quaternion.Euler(85f,0,0);
			
			gameObject.GetComponent<AudioSource>().Stop();
		}
		else if(col.gameObject.tag == "Captain")
		{
			if(CaptainScript.HurtImune==false)
			{
				StartCoroutine(FireTraceCaptainHurt());
				Vector3 hit = MyTransform.position;
				MyTransform.position = new Vector3(0,-100,0);
				transform.localRotation = Quaternion.Euler(0,0,0);
				MyCollider.isTrigger = true;
				MyRenderer.enabled = false;
				MyShadowRenderer.enabled = true;
				
				MyFireEmitter.enabled = false;
				FireRingPrefab = (GameObject) Resources.Load("Boss01/Rocket/FireRing");
				TempGObj = (GameObject) Instantiate(FireRingPrefab,hit, Quaternion.identity);
				
				TempTrans = TempGObj.transform;
				TempTrans.localRotation =  Quaternion.Euler(85f,0,0);
				
				gameObject.GetComponent<AudioSource>().Stop();
			}
		}
	}

	/// <summary>
	/// Turns toward the nearest monster A, at RandomRotate degrees per second.
	/// </summary>
	IEnumerator RotateDelegate ()
	{
		while(IsChase)
		{
			Transform target = null;
			float best = float.MaxValue;
			foreach(Transform mon in MonsterManager_Pre.MonsATrans)
			{
				// Skips destroyed entries, which test false in Unity, and inactive monsters.
				if(!mon || !mon.gameObject.activeInHierarchy) continue;
				// Comparing squared distances gives the same nearest target without square roots.
				float dis = (mon.position - MyTransform.position).sqrMagnitude;
				if(dis < best) { best = dis; target = mon; }
			}
			if(target)
			{
				Quaternion aim = Quaternion.LookRotation(target.position - MyTransform.position);
				// The Slerp fraction is the rate converted to radians times deltaTime: a rate of
				// 45 gives about 0.785 per second, roughly 2.6% of the remaining turn per frame at
				// 30 fps.
				MyTransform.rotation = Quaternion.Slerp(MyTransform.rotation, aim, RandomRotate * Mathf.Deg2Rad * Time.deltaTime);
			}
			yield return null;
		}
	}

	/// <summary>
	/// Flies at RandomSpeed for 5 s with its shadow under it, then is recycled.
	/// </summary>
	IEnumerator ChaseDelegate ()
	{
		MyRenderer.enabled = true;
		MyFireEmitter.enabled = true;
		// The loop also ends early if IsChase is cleared.
		for(float t = 0; t < 5f && IsChase; t += Time.deltaTime)
		{
			MyTransform.position += MyTransform.forward * RandomSpeed * Time.deltaTime;
			MyShadow.position = new Vector3(MyTransform.position.x, MyShadow.position.y, MyTransform.position.z);
			yield return null;
		}
		IsChase = false;
		MyRecycle();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// The burning trace hurts the captain three times, 5 planet energy every half second.
	/// </summary>
	IEnumerator FireTraceCaptainHurt ()
	{
		CaptainScript.LastHurt = Time.time;
		for(int i = 0; i < 3; i++)
		{
			TankLife.DrainEnergy(5f);
			yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// The rocket's force grows with the kill bonus (BonusRate).
	/// </summary>
	int ReadMonsterForce (int force)
	{
		return (int)(force * MonsterManager_Pre.BonusRate[0]);
	}

}
