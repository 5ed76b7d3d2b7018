using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class RocketLauncherDrop : TPObject
{
	public RocketLauncherDrop MyDropScript;
	
	public Transform MyTransform;
	
	public ParticleEmitter MyCircleEmitter;
	
	private bool IsLife;
	
	public int BoolIndex;
	
	public ItemRadar MyRadarScp;
	
	public RocketLauncherControl LauncherScript;
	
	public int RocketAmount;
	
	public ParticleEmitter RunOutEmitter1;
	public ParticleEmitter RunOutEmitter2;
	
	public ParticleEmitter DropRunOutEmitter1;
	public ParticleEmitter DropRunOutEmitter2;

	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		PosCheck();
		StartCoroutine(EarnRocketDelegate());
		IsLife = true;
	}

	void PosCheck ()
	{
		// With two drops out, or in the Skill state (where the list may be empty), the pickup that
		// is the oldest drop is moved out to (200,0,200).
		if((DropRocketList.Count == 2 || CaptainScript.MyState == CaptainScript.CaptainState.Skill )
		&& DropRocketList.IndexOf(BoolIndex) == 0)
		{
			MyTransform.position = new Vector3(200,0,200);
		}
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag == "Player")
		{
			// Outside the tutorial any player pickup counts. Inside it, pickups only count while
			// the captain and rocket tutorial flags are both set. The rocket flag is then cleared
			// so only one pickup counts.
			if(TutorialSetting.IsTutorial == false || (TutorialSetting.IsTutorialCaptain == true && TutorialSetting.IsRocket == true))
			{		
				EarnRocket();
				if(TutorialSetting.IsTutorial == true)
				{
					TutorialSetting.IsRocket = false;
				}
			}
		}
	}
	
	void MyRecycle ()
	{
		MyRadarScp.HideRadar();
		MyCircleEmitter.emit = false;
		gameObject.SetActive(false);
	}

	static List<int> DropRocketList
	{
		get { return RocketLauncherControl.DropRocketList; }
	}

	/// <summary>
	/// The captain takes the rockets of the pickup and his launcher starts; a pickup that his own
	/// launcher had let go of is off the ground again.
	/// </summary>
	void EarnRocket ()
	{
		IsLife = false;
		if(DropRocketList.Remove(BoolIndex)) RocketLauncherControl.TempRocketAmount -= 1;
		RocketLauncherControl.RocketAmount += RocketAmount;
		LauncherScript.enabled = true;
		MyCircleEmitter.emit = true;
		MyRecycle();
	}

	/// <summary>
	/// A pickup left alone for 10 s goes.
	/// </summary>
	IEnumerator EarnRocketDelegate ()
	{
		yield return new WaitForSeconds(10f);
		if(IsLife)
		{
			IsLife = false;
			MyRecycle();
		}
	}
}
