using UnityEngine;
using System.Collections;

/// <summary>
/// Life and death handling for this enemy type. Life is counted down by hits, and at zero it
/// reports once to the game manager, plays its death animation and goes back to the pool reset to
/// 100.
/// </summary>
public class MonsterCLife_Pre : TPObject 
{	
	private Transform ChaseTrans;
	
	public Transform MyTransform;
    public SphereCollider MySphereCollider;
	public MonsterCLife_Pre MonsterCScript;
	
	public Transform MyShadow;
	public MeshRenderer MyShadowRenderer;
	
	private int thismonsterlife = 100;
	private bool OnLaser=false;
	private bool MyFire=false;
	private string entercolname;
	public int BoolIndex = 0;
	
	private bool IsDead;
	private float RandomTime;
	public Animation MyAnimation;
	private int LandBombIndex;
	
	private bool IsChase=false;
	private float MyMoveSpeed;
	private int RandomSpeed;
	
	private float ImpactDistance;
	
	private int RocketAmount;
	public ParticleEmitter MyFireLightEmitter;
	
	public ParticleEmitter MyLaserHitEmitter1;
	public ParticleEmitter MyLaserHitEmitter2;
	private float CamDistance;	
	
	public GUITexture MyCaptions;
	public Transform CaptionTrans;
	private bool IsCaption = false;
	
	public Camera MyCamera;
	private MonsterRadar MyRadarScp;
	public GUITexture MyRadar;
	
	
	private GameObject MonGObj;
    private Transform TempTrans;
	private GameObject TempGObj;
	
	public TestRocketChase[] MyRocketScript;
	
	public MonsterManager_Pre MyGameManagerScript;
	/// <summary>
	/// The life the monster spawns with, and its state: MyState is Stop while it waits in the pool,
	/// MyStateNum 5 while its hit animation plays.
	/// </summary>
	public int MyLife = 100;
	public int MyState;
	public int MyStateNum;
	public int Stop = 0;
	
	void Start()
	{
		// If MonsterCScript is assigned, the pooled object is that script's GameObject rather than
		// this one. Despawn in MyRecycle uses whichever is chosen here.
		if(MonsterCScript)
			MonGObj = MonsterCScript.gameObject;
		else
		{
			MonsterCScript = this;
			MonGObj = gameObject;
		}
		MyRadarScp = GetComponentInChildren<MonsterRadar>();

	}
	
	void OnDisable()
	{
	}
		
	void OnEnable()
	{

	}
	
	
	void OnTriggerEnter(Collider col) 
	{
		if(!IsDead)
		{
			// OnLaser lets a contact count only once until it is cleared. A hit is cleared on
			// trigger exit, so every new bullet, laser or landmine counts again.
			if(col.name=="Bullet(Clone)" && !OnLaser)
			{
				thismonsterlife--;
				OnLaser = true;
				entercolname = col.name;
			}
			else if(col.name=="Laser_Hit(Clone)" && !OnLaser)
			{
				thismonsterlife -=3;
				OnLaser = true;
				entercolname = col.name;
				MyLaserHitEmitter1.Emit();
				MyLaserHitEmitter2.Emit();
				audio.Play();
			}
			else if(col.name=="LandmineExplosionSmallMonster" && !OnLaser)
			{	
				// The float result is truncated, so 17.8 becomes 17 damage. The landmine takes off
				// between 10 and 26.
				int damage = (int)UnityEngine.Random.Range(10.0f, 26.0f);
				thismonsterlife = thismonsterlife - damage;
				OnLaser = true;
				entercolname = col.name;
			}
			CheckDeath();
		}
	}
	
	void OnTriggerExit(Collider col)
	{		
		if(entercolname == "Bullet(Clone)" || entercolname == "LandmineExplosionSmallMonster")
		{
			OnLaser = false;
		}
		else if(entercolname == "Laser_Hit(Clone)" && OnLaser)
		{	
			OnLaser = false;
			if(IsDead==false)
			MyLaserHitEmitter1.emit = false;
			MyLaserHitEmitter2.emit = false;
			audio.Stop();
		}
	}
	
	void CheckDeath()
	{		
		// IsDead stops DeadMonsterNum from being reported twice when several hits push life below
		// 1.
		if(thismonsterlife < 1 && IsDead==false)
		{	
			
			MyGameManagerScript.DeadMonsterNum(BoolIndex);
			ParticleManager.FireBloodMonsterC(MyTransform.position);
			MonsterManager_Pre.RollForDrops(MyTransform.position);
			
			IsDead = true;
			MyTransform.root.GetChild(2).gameObject.SetActive(false);
			StartCoroutine("SetDieInfo");
			GameObject playerDead = GameObject.Find("Monster6_Player_Dead(Clone)");
			if(playerDead)
				playerDead.GetComponent<BlueReflectAnim>().enabled = false;
		}
	}
	
	public void StormBombAct()
	{
		if(IsDead == false)
		{
			// A storm bomb takes off 95 in one go. That kills outright anything with 95 life or
			// less.
			thismonsterlife = thismonsterlife-95;			
			
			CheckDeath();
		}
		else
		 thismonsterlife = 0;		
	}

	
	
	IEnumerator SetDieInfo()
	{
		RandomTime = UnityEngine.Random.Range(0.25f, 0.35f);
		
		audio.Stop();
		
		GameObject.Find("PlayerStormGenerator").GetComponent<StormEffectGenerator>().IsHaveShield = false;
		
		MyShadowRenderer.enabled = false;

		MyFireLightEmitter.emit = false;
		MyShadowRenderer.enabled = true;
		
		
		// While the hit animation is under 95% done, it is restarted and played out before the
		// radar is hidden and the enemy is recycled.
		if(MyAnimation["Hit_AM"].normalizedTime < 0.95f)
		{
			MyAnimation.Rewind("Hit_AM");
			MyAnimation.Play("Hit_AM");		
			MonsterCScript.MyStateNum = 5;				
			for(int p=0;p<MyRocketScript.Length;p++)
			MyRocketScript[p].enabled = false;			
			yield return new WaitForSeconds(MyAnimation["Hit_AM"].length);
		}

		MyAnimation.Play("DigIn_AM");
		MonsterCScript.MyStateNum = 5;
		
		for(int p=0;p<MyRocketScript.Length;p++)
			MyRocketScript[p].enabled = false;
				
		MyRadarScp.CurrentTarget.gameObject.SetActive(false);
		MyRadarScp.IconTransform.gameObject.SetActive(false);
		MyRadarScp.enabled = false;
		MyRadar.enabled = false;
		
		// Recycling happens last, after the radar icon and target marker are hidden.
		MyRecycle();
	}
	
	/// <summary>
	/// Returns the enemy to the pool. Both this script and MonsterCScript go back to 100 life, are
	/// not dead, and are in the Stop state, with the radar back on, ready for the next spawn.
	/// </summary>
	void MyRecycle()
	{
		MyAnimation.Stop();
		MyFireLightEmitter.emit = false;
		
		MonsterPools.Despawn(MonGObj);
		audio.Stop();
		MonsterCScript.gameObject.SetActive(false);
		MonsterCScript.MyShadow.gameObject.SetActive(false);
		IsDead = false;
		MonsterCScript.IsDead = false;
		thismonsterlife = 100;
		MonsterCScript.MyLife = 100;
		MonsterCScript.MyState = MonsterCScript.Stop;
		MyRadarScp.IconTransform.gameObject.SetActive(true);
		MyRadarScp.enabled = true;
		MonsterManager_Pre.CheckOffC(System.Array.IndexOf(MonsterManager_Pre.MonsterCScripts, this));
		
		
	}
	
	void MonCheck()
	{
		thismonsterlife -= GetComponent<A_MonsterEvent>().TakeDamage();
		CheckDeath();
	}
	
	void MonBoom(int Index)
	{
		Particle_SpawnManager.FireRocketExplosion(MyTransform.position, Index);
	}
}
