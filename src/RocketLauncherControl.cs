using UnityEngine;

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
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine(DropBtnDelegate());
		StartCoroutine(RotateDelegate());
	}
	
	void OnDisable ()
	{
		StopCoroutine(DropBtnDelegate());
		StopCoroutine(RotateDelegate());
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

}
