/*
 * Gives a rocket a short delay before it chases. Each enable clears IsChase and a TPCode sets it
 * back after CHASE_START_FRAME_COUNT (15). A trigger hit from anything not named "ShadowTank" goes
 * through ColAway, which clears IsChase and disables the script. Explode disables it without
 * touching IsChase.
 */
using UnityEngine;

public class TestRocketChase : TPObject
{
	const int CHASE_START_FRAME_COUNT = 15;
	
	public Transform MyTransform;
	public Transform MyShadow;
	public TestRocketChase RocketScript;
	
	public int BoolIndex;
	
	private bool IsChase;
	
	public MeshRenderer MyRenderer;
	public MeshRenderer MyShadowRenderer;
	
	private int RandomSpeed;
	private float RandomRotate;
	public ParticleEmitter MyFireEmitter;
	private float CamDistance;
	
	private bool IsVisable;
	
	private GameObject MonGObj;
	
	private Transform TempTrans;
	
	private GameObject TempGObj;
	
	void OnEnable()
	{
		IsChase = false;
		
		RocketScript = GetComponent("TestRocketChase") as TestRocketChase;
		
		new TPCode(delegate(TPCode t){
			IsChase = true;	
		},CHASE_START_FRAME_COUNT,this);
	}
	
	
	
	
	void Start()
	{
		IsVisable = false;
	}
	
	private void MyRecycle()
	{
		// Only this component is disabled; the GameObject stays active. A later enable restarts
		// the delay in OnEnable.
		this.enabled = false;
	}
	
	void OnDisable()
	{
	}
	
	void OnTriggerEnter(Collider col)
	{
		// Hits from an object named "ShadowTank" are ignored, so the rocket keeps going through
		// it.
		if(col.gameObject.name != "ShadowTank")
		{
			ColAway();
		}
	}
	
	public void ColAway()
	{
		IsChase = false;
	
		MyRecycle();
	
	}
	
	public void Explode()
	{

		MyRecycle();
	
	}
	
	public void StormBombAct()
	{
	}
}
