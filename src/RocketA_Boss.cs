using UnityEngine;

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
	 
	void Start ()
	{
		
	}
	
	void OnEnable ()
	{
		StartCoroutine(RotateDelegate());
		StartCoroutine(ChaseDelegate());
	}
	
	/// <summary>
	/// Spawns two effects at the rocket's position, with the second tilted 85 degrees. Hides the
	/// mesh before recycling.
	/// </summary>
	public void Explode()
	{
		gameObject.GetComponent<AudioSource>().Play();
		
		MyTransform.localRotation =  Quaternion.Euler(90f,0,0);
		MyRenderer.enabled = false;
	
		TempGObj = (GameObject) Instantiate(EffectBoss01Trans.gameObject, MyTransform.position,Quaternion.identity);
		TempTrans = TempGObj.transform;
		
		TempGObj = (GameObject) Instantiate(EffectBoss02Trans.gameObject, MyTransform.position,Quaternion.identity);
		TempTrans = TempGObj.transform;
		TempTrans.localRotation =  Quaternion.Euler(85f,0,0);
		
		MyRecycle();	
	}
	
	void OnDisable ()
	{
		StopCoroutine(RotateDelegate());
		StopCoroutine(ChaseDelegate());
	}

	void MyRecycle ()
	{
		
	}
	
	void OnTriggerEnter (Collider col)
	{
		// Hurt only applies while the captain is not immune.
		if(col.gameObject.tag == "BreakArmor"&&CaptainScript.HurtImune==false)
		{
			StartCoroutine(CaptainHurt());
		}
	}
}
