/*
 * A homing boss rocket. Enabling it starts two coroutines by name: one steers toward the captain
 * with random error, and the other flies it forward for five seconds while its target mark tracks
 * the captain, then explodes. Explode plays the sound, hides the mesh, spawns both effects at the
 * rocket and deactivates it, which stops both coroutines through OnDisable. A BreakArmor trigger
 * takes energy and explodes it early, but only while the captain is not immune.
 */
using UnityEngine;
using System.Collections;

public partial class RocketA_Boss : TPObject
{
	public Transform MyTransform;
	
	public RocketA_Boss MyScp;
	
	public MeshRenderer MyRenderer;
	private GameObject MonGObj;
	private Transform TempTrans;
	private GameObject TempGObj;
	
	public Transform TargetMarkTrans;
	public MeshRenderer TargetMarkRenderer;
	private float InterTime;
	public Material MarkMaterial;
	
	public ParticleEmitter MyFireEmitter;

	public Transform EffectBoss01Trans;
	public Transform EffectBoss02Trans;
	 
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine("RotateDelegate");
		StartCoroutine("ChaseDelegate");
	}
	
	public void Explode()
	{
		gameObject.GetComponent<AudioSource>().Play();
		
		// RotateDelegate turns the rocket from this rotation the next time it is enabled.
		MyTransform.localRotation =  Quaternion.Euler(90f,0,0);
		MyRenderer.enabled = false;
	
		TempGObj = (GameObject) Instantiate(EffectBoss01Trans.gameObject, MyTransform.position,Quaternion.identity);
		TempTrans = TempGObj.transform;
		
		TempGObj = (GameObject) Instantiate(EffectBoss02Trans.gameObject, MyTransform.position,Quaternion.identity);
		TempTrans = TempGObj.transform;
		// Only the second effect is turned to 85° on x; the first keeps the identity rotation.
		TempTrans.localRotation =  Quaternion.Euler(85f,0,0);
		
		MyRecycle();	
	}
	
	void OnDisable ()
	{
		StopCoroutine("RotateDelegate");
		StopCoroutine("ChaseDelegate");
	}

	void MyRecycle ()
	{
		TargetMarkRenderer.enabled = false;
		MyFireEmitter.emit = false;
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Turns toward the captain, off by up to BossLife.Inaccuracy degrees.
	/// </summary>
	IEnumerator RotateDelegate ()
	{
		while(true)
		{
			Quaternion aim = Quaternion.LookRotation(BombCaptainLife.MyTransform.position - MyTransform.position);
			// A new error angle is drawn every frame, so the aim jitters around the captain
			// instead of holding one offset.
			aim = aim * Quaternion.Euler(0, Random.Range(-BossLife.Inaccuracy, BossLife.Inaccuracy), 0);
			// Each frame covers 2·deltaTime of the remaining turn; at 30 fps that is about 6.7%.
			MyTransform.rotation = Quaternion.Slerp(MyTransform.rotation, aim, 2f * Time.deltaTime);
			yield return null;
		}
	}

	/// <summary>
	/// Flies for 5 s with its target mark on the ground under the captain, then blows up.
	/// </summary>
	IEnumerator ChaseDelegate ()
	{
		MyRenderer.enabled = true;
		TargetMarkRenderer.enabled = true;
		TargetMarkRenderer.material = MarkMaterial;
		MyFireEmitter.emit = true;
		// InterTime is a field, and this loop resets it to 0 on each enable.
		for(InterTime = 0; InterTime < 5f; InterTime += Time.deltaTime)
		{
			// Moves 10 units per second along its own facing.
			MyTransform.position += MyTransform.forward * 10f * Time.deltaTime;
			Vector3 target = BombCaptainLife.MyTransform.position;
			// Copies only x and z, so the mark stays at its own height.
			TargetMarkTrans.position = new Vector3(target.x, TargetMarkTrans.position.y, target.z);
			yield return null;
		}
		Explode();
	}

	/// <summary>
	/// A hit takes 10 planet energy and makes the captain immune for a while; the rocket blows up.
	/// </summary>
	IEnumerator CaptainHurt ()
	{
		CaptainScript.LastHurt = Time.time;
		TankLife.DrainEnergy(10f);
		Explode();
		yield break;
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "BreakArmor"&&CaptainScript.HurtImune==false)
		{
			StartCoroutine(CaptainHurt());
		}
	}
}
