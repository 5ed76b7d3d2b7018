using UnityEngine;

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
		// DropRocketList[0] is read only when the first check passes. That check is either two
		// drops or the Skill state, and two drops guarantee the list is not empty. The matching
		// pickup is moved out to (200,0,200).
		if((DropRocketList.Count == 2 || CaptainScript.MyState == CaptainScript.CaptainState.Skill )
		&& DropRocketList[0] == BoolIndex)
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
		
	}
}
