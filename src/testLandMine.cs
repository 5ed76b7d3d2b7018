using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable()]
public class testLandMine : MonoBehaviour
{
	
	public MeshRenderer MyRenderer;
	public SphereCollider thiscol;
	public testLandMine LandMineScript;
	public Transform MyTransform;
	public Transform MyPlane;
	public int BoolIndex;
	private float ExpTime;
	private float RandomChaseTime;
	private bool InBH;
	private bool IsRef;
	public ParticleEmitter MyEmitter1;
	public ParticleEmitter MyEmitter2;
	public ParticleEmitter ShieldEmitter;
	private float MyRotateFac;
	private float MySpeed;
	public testLandMine()
	{
		this.RandomChaseTime = 4;
		this.MyRotateFac = 1;
		this.MySpeed = 2;
	}
	
	private void OnEnable()
	{
	}
	
	private void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Bullet")
		{
			this.IsRef = true;
		}
		// A bullet hit sets IsRef and nothing here clears it, so after one the balloon check never
		// fires.
		if (col.tag == "PlayerBalloon" && !this.IsRef && this.InBH)
		{
			// Moves the plane's parent over the mine in x and z while keeping its own height.
			this.MyPlane.parent.position = new Vector3(this.MyTransform.position.x, this.MyPlane.parent.position.y, this.MyTransform.position.z);
			this.LandMineScript.enabled = false;
		}
	}
	
	private void OnDisable()
	{
		// Disabling this component destroys the whole object, so MyRecycle ends in destruction.
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	private void MyRecycle()
	{
		this.LandMineScript.enabled = false;
	}
	
	/// <summary>
	/// Fired by BulletManager.FireLandmine from a bumper: the mine flies along its plane's forward
	/// at MySpeed for RandomChaseTime seconds, then goes back to the pool. The script itself stays
	/// disabled (disabling it destroys the mine), so the flight runs as a coroutine.
	/// </summary>
	public void MyFire()
	{
		this.ExpTime = Time.time + this.RandomChaseTime;
		this.StartCoroutine(this.Fly());
	}
	
	private System.Collections.IEnumerator Fly()
	{
		while (Time.time < this.ExpTime)
		{
			this.MyTransform.position += this.MyPlane.forward * this.MySpeed * Time.deltaTime;
			yield return null;
		}
		this.gameObject.SetActive(false);
	}
}
