using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class RocketLauncherControl : TPObject
{
	public Transform MyTransform;
	
	public Transform[] MyRocketTrans;
	public Rocket_CBB[] MyRocketScp;
	
	public Transform FirePoint;
	private bool IsFire;
	public static int FireIndex;
	
	public RocketLauncherControl MyScript;
	
	public Transform AttchTrans;
	public Animation CaptainAnimation;
	
	public Transform ChaseCenter;
	
	public Transform PlayerShadow;
	
	public ParticleEmitter RunEmitter;
	
	public static int RocketAmount;
	
	public RocketLauncherDrop[] DropScp;
	public static bool IsDrop;
	
	public ParticleEmitter RunOutEmitter1;
	public ParticleEmitter RunOutEmitter2;
	
	public MeshRenderer MyRenderer;
	
	public Material HoldMaterial;
	public Material DropMaterial;
	
	public Transform BtnBlackholeBomb;
	public Transform BtnStormBomb;
	
	private float WalkLoopSpeed;

	/// <summary>
	/// The launcher's rocket pickups lying on the ground (0 and 1, the DropScp slots), oldest first.
	/// </summary>
	public static List<int> DropRocketList = new List<int>();

	/// <summary>
	/// Rockets lying in those pickups.
	/// </summary>
	public static int TempRocketAmount;
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine("DropBtnDelegate");
		StartCoroutine("RotateDelegate");
	}
	
	void OnDisable ()
	{
		StopCoroutine("DropBtnDelegate");
		StopCoroutine("RotateDelegate");
	}
	
	/// <summary>
	/// Uses slot 0 while an object tagged RocketLauncherDrop exists, otherwise slot 1. Both paths
	/// add to DropRocketList and TempRocketAmount.
	/// </summary>
	public void DropLauncher ()
	{
		if(GameObject.FindWithTag("RocketLauncherDrop") != null)
		{
			PlayerSetting.IsRocketDropCount1 = true;
			TutorialSetting.IsRocketWait1 = false;
			DropScp[0].enabled = true;
			DropScp[0].MyDropScript.enabled = true;
			print("RocketComesoutFirst");
			DropRocketList.Add(0);
			TempRocketAmount += 1;
			MyRenderer.material = DropMaterial;
			CheckOnDropCount();
			StartCoroutine(DropDelegate());
		}
		else
		{
			PlayerSetting.IsRocketDropCount2 = true;
			TutorialSetting.IsRocketWait2 = false;
			DropScp[1].enabled = true;
			DropScp[1].MyDropScript.enabled = true;
			print("RocketComesoutSecond");
			DropRocketList.Add(1);
			TempRocketAmount += 1;
			MyRenderer.material = DropMaterial;
			CheckOnDropCount();
			StartCoroutine(DropDelegate());		
		}
	}
	
	void FireRocket ()
	{
		RocketAmount = RocketAmount -1;
		
		StartCoroutine(FireDelegate());	
	}
	
	/// <summary>
	/// Static reset of the shared drop state.
	/// </summary>
	public static void SaveOnExit ()
	{
		DropRocketList.Clear();
		TempRocketAmount = 0;
	}

	/// <summary>
	/// The launcher counts as dropped while any of its pickups lies on the ground.
	/// </summary>
	void CheckOnDropCount ()
	{
		IsDrop = DropRocketList.Count > 0;
	}

	/// <summary>
	/// The launcher looks dropped until every pickup it let go of is taken back.
	/// </summary>
	IEnumerator DropDelegate ()
	{
		while(DropRocketList.Count > 0) yield return null;
		IsDrop = false;
		MyRenderer.material = HoldMaterial;
	}

	/// <summary>
	/// While the fire pad is held and rockets are left, a rocket goes every half second.
	/// </summary>
	IEnumerator DropBtnDelegate ()
	{
		while(true)
		{
			if(RightJoystickControl.JoyStickPressed && RocketAmount > 0 && !IsFire) FireRocket();
			yield return null;
		}
	}

	/// <summary>
	/// The launcher rides on the captain's back, turning with him.
	/// </summary>
	IEnumerator RotateDelegate ()
	{
		while(true)
		{
			MyTransform.position = AttchTrans.position;
			MyTransform.rotation = AttchTrans.rotation;
			yield return null;
		}
	}

	/// <summary>
	/// A rocket of the pool that is not flying leaves the fire point (FireIndex counts those in the
	/// air); the launcher reloads for half a second. The last rocket leaves the launcher smoking.
	/// </summary>
	IEnumerator FireDelegate ()
	{
		IsFire = true;
		foreach(Transform rocket in MyRocketTrans)
		{
			if(rocket.gameObject.activeSelf) continue;
			FireIndex += 1;
			rocket.position = FirePoint.position;
			rocket.rotation = FirePoint.rotation;
			rocket.gameObject.SetActive(true);
			break;
		}
		RunEmitter.Emit();
		if(RocketAmount <= 0)
		{
			RunOutEmitter1.emit = true;
			RunOutEmitter2.emit = true;
		}
		yield return new WaitForSeconds(0.5f);
		IsFire = false;
	}

}
