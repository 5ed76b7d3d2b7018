using UnityEngine;

public partial class SatelliteALife : TPObject
{
	public Transform MyTransform;
	public Transform CenterTrans;
	public MeshRenderer MyRenderer;
	
	public float MyMoveSpeed;
	public bool IsRotate;
	
	public Transform TargetTransform;
	private Transform FireTransform;
	
	private bool IsLcokOn;
	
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
	
	
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine(ChaseDelegate());
		StartCoroutine(RotateDelegate());
	}
	
	void OnDisable ()
	{
		StopCoroutine(ChaseDelegate());
		StopCoroutine(RotateDelegate());
	}
	
	void LateUpdate ()
	{
		
	}
	
	void OnTriggerEnter (Collider col)
	{
		// Hurt is triggered only when the captain is not immune.
		if(col.gameObject.tag == "BreakArmor"&&CaptainScript.HurtImune==false){
			StartCoroutine(CaptainHurt());
		}
	}
	
	void OnTriggerExit (Collider col)
	{
		// The material is swapped only on leaving a Checker while IsMonHurt is set.
		if(col.gameObject.tag == "Checker" && IsMonHurt == true)
		{
			MyRenderer.material = MatOfMonHurt2;
		}
	}
}
