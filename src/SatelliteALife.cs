/*
 * A ground-chasing satellite. Two named coroutines, started on enable and stopped on disable, move
 * it toward TargetTransform across the horizontal plane at Speed and, while IsRotate is set, spin
 * it about y. LateUpdate keeps its shadow under it after the frame's movement. Touching a
 * BreakArmor trigger while the captain is not immune drains energy and emits a burst. Leaving a
 * Checker trigger while IsMonHurt is set swaps its material.
 */
using UnityEngine;
using System.Collections;

public partial class SatelliteALife : TPObject
{
	public Transform MyTransform;
	public Transform CenterTrans;
	public MeshRenderer MyRenderer;
	
	public float MyMoveSpeed;
	public bool IsRotate;
	
	public Transform TargetTransform;
	private Transform FireTransform;
	
	private bool IsLockOn;
	
	public Transform MyShadowTrans;
	public MeshRenderer MyShadowRenderer;
	
	public SphereCollider MyCollider;
	
	public SatelliteALife MyScript;
	
	public float DisX;
	public float LifeTime;
	
	public int BoolIndex;
	
	public int UpDownRate;
	
	public float DownDis;
	
	public ParticleEmitter MyEmitter;
	
	public Transform LandLightTrans;
	public LandingLight LandLightScp;
	
	public UI_Captain UI_CaptainScp;

	public float Speed;
	public float SpdModu;

	public bool IsMonHurt;
	public Material MatOfMonHurt2;
	
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine("ChaseDelegate");
		StartCoroutine("RotateDelegate");
	}
	
	void OnDisable ()
	{
		StopCoroutine("ChaseDelegate");
		StopCoroutine("RotateDelegate");
	}
	
	void LateUpdate ()
	{
		// Only x and z are copied, so the shadow keeps its own height.
		MyShadowTrans.position = new Vector3(MyTransform.position.x, MyShadowTrans.position.y, MyTransform.position.z);
	}

	/// <summary>
	/// While IsRotate is set the satellite spins, SpdModu giving speed and direction.
	/// </summary>
	IEnumerator RotateDelegate ()
	{
		while(true)
		{
			// An SpdModu of 1 gives 36° per second, one full turn every 10 s; a negative value
			// spins the other way.
			if(IsRotate) MyTransform.Rotate(0, SpdModu * 36f * Time.deltaTime, 0);
			yield return null;
		}
	}

	/// <summary>
	/// Closes in on its target along the ground at Speed.
	/// </summary>
	IEnumerator ChaseDelegate ()
	{
		while(true)
		{
			Vector3 to = TargetTransform.position - MyTransform.position;
			// Dropping y before normalizing keeps the speed on the ground plane. Once directly on
			// the target the vector is zero, which normalizes to zero, so the satellite stops.
			to.y = 0;
			MyTransform.position += to.normalized * Speed * Time.deltaTime;
			yield return null;
		}
	}

	/// <summary>
	/// A hit takes 10 planet energy and makes the captain immune for a while.
	/// </summary>
	IEnumerator CaptainHurt ()
	{
		CaptainScript.LastHurt = Time.time;
		TankLife.DrainEnergy(10f);
		MyEmitter.Emit();
		yield break;
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "BreakArmor"&&CaptainScript.HurtImune==false){
			StartCoroutine(CaptainHurt());
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		if(col.gameObject.tag == "Checker" && IsMonHurt == true)
		{
			MyRenderer.material = MatOfMonHurt2;
		}
	}
}
