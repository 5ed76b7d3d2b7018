/*
 * Tracks the life of a pooled enemy that starts with 15 life and guards a post until a landmine
 * hit sets it chasing the target. Each frame, Update sends an Update message to either the attack
 * script or the guard script, chosen by IsChase, and it stops doing so once IsDead is set.
 * Bullets, lasers, landmines and A_MonsterEvent damage lower thismonsterlife and then go through
 * CheckDeath, which starts SetDieInfo once per life. SetDieInfo silences the laser and landmine
 * particles, finishes the hit animation and hands off to MyRecycle, which despawns the object and
 * resets its life and state.
 */
using UnityEngine;
using System.Collections;

public class MonsterELife_Pre : TPObject 
{
	
	public GameObject MyGameObject;
	public SphereCollider MySphereCollider;
	public Transform MyTransform;
	
	public Transform MyShadow;
	public MeshRenderer MyShadowRenderer;
	
	private bool OnLaser=false;	
	public MonsterELife_Pre MonsterEScript;
	private string entercolname;
	
	private bool IsDead;	
	public Animation MyAnimation;	
	
	private float ImpactDistance;
	private int LandBombIndex;
	public int BoolIndex = 0;
	
	public MonsterEAttackMode MyAttackScript;
	public MonsterEGuardMode MyGuardScript;
	
	
	private float CamDistance;
	private float GuardDistance;
	private float StopDistance;
	public Transform GuardCenter;
	
	public ParticleEmitter MyLaserHitEmitter1;
	public ParticleEmitter MyLaserHitEmitter2;
	
	public LandmineExplosion MyExpParticle0;
    public LandmineExplosion MyExpParticle1;
	public LandmineExplosion MyExpParticle2;
	public Transform MyTRanParticle0;
    public Transform MyTRanParticle1;
	public Transform MyTRanParticle2;
	
	public GUITexture MyCaptions;
	public Transform CaptionTrans;
	private bool IsCaption = false;
	
	public bool IsChase=false;

	private int ShieldLife;
	
		
	private GameObject MonGObj;
    private Transform TempTrans;
	private GameObject TempGObj;
	
	public MonsterManager_Pre MyGameManagerScript;
	/// <summary>
	/// Life counted down by hits, the life it spawns with, and its state (99 parked in the pool,
	/// 5 in its hit animation, 6 dead). IsStop is cleared when a landmine sets it chasing.
	/// </summary>
	public int thismonsterlife = 15;
	public int MyLife = 15;
	public int MyState;
	public int MyStateNum;
	public bool IsStop = true;
	public string MyName { get { return name; } }

	
	void Start()
	{
		// With a linked instance, the collider and transform are read from that instance's object,
		// overriding any inspector values.
		if(MonsterEScript)
		{
			MonGObj = MonsterEScript.gameObject;
			MySphereCollider = MonGObj.GetComponent<SphereCollider>();
			MyTransform = MonGObj.transform;
		}
		else
		{
			MonsterEScript = this;
			MonGObj = gameObject;
			MySphereCollider = MonGObj.GetComponent<SphereCollider>();
			MyTransform = MonGObj.transform;
		}
		
	 	// The radius is forced to 2, so ImpactDistance is 2 × 4 = 8.
	 	MySphereCollider.radius = 2.0f;
    	ImpactDistance = MySphereCollider.radius*4f;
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
			// A bullet takes 1 life and a laser takes 3; from 15, five laser contacts give 15 − 15
			// = 0, which counts as dead.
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
				// After truncation the damage is 6 to 9, and 9 only when Random.Range returns
				// exactly 9.0. From 15 life, two blasts of 8 kill (15 − 16 = −1), while two blasts
				// of 6 leave 3.
				int rndnum = (int)UnityEngine.Random.Range(6.0f, 9.0f);
				thismonsterlife = thismonsterlife - rndnum;
				OnLaser = true;
				entercolname = col.name;
				print("eeeeeeeeeeeeeeeeeeelandmineeeeee");
				// Chasing lasts from here on, because this script never sets IsChase back to false
				// or IsStop back to true, not even in MyRecycle.
				IsChase = true;
				
				IsStop = false;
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
	
		// IsDead limits the manager report and the drop roll to once per life, and it also makes
		// Update stop driving the mode scripts.
		if(thismonsterlife<1 && IsDead==false)
		{
			print("MyName : "+MyName);
			
			MyGameManagerScript.DeadMonsterNum(BoolIndex);
			MonsterManager_Pre.RollForDrops(MyTransform.position);
			IsDead = true;			
			StartCoroutine("SetDieInfo");
		}
	}

	IEnumerator SetDieInfo()
	{
		print("E : SetDieInfo");
		
		MyLaserHitEmitter1.emit = false;
		MyLaserHitEmitter2.emit = false;	
		LandBombIndex =0;
		
		// Each of the three landmine explosions has its emitters stopped and its script disabled,
		// so no blast keeps playing on the enemy while it dies.
		MyExpParticle0.MyExplosionEmitter.emit = false;
		MyExpParticle0.Fire1Emitter.emit = false;
		MyExpParticle0.Fire2Emitter.emit = false;
		MyExpParticle0.enabled = false;
		
		MyExpParticle1.MyExplosionEmitter.emit = false;
		MyExpParticle1.Fire1Emitter.emit = false;
		MyExpParticle1.Fire2Emitter.emit = false;
		MyExpParticle1.enabled = false;
		
		MyExpParticle2.MyExplosionEmitter.emit = false;
		MyExpParticle2.Fire1Emitter.emit = false;
		MyExpParticle2.Fire2Emitter.emit = false;
		MyExpParticle2.enabled = false;
		
		MyTransform.root.GetChild(2).gameObject.SetActive(false);
		
		
		
		// The z offset is added and then taken back within the same frame, so the net move is 0.85
		// upward.
		MyTransform.position += new Vector3(0.0f, 0.85f, 0.0f);				
		MyTransform.position += new Vector3(0.0f, 0.0f, 0.5f);
		
		
		
		MyTransform.position -= new Vector3(0.0f, 0.0f, 0.5f);
		
		GameObject.Find("PlayerStormGenerator").GetComponent<StormEffectGenerator>().IsHaveShield = false;

		MyShadowRenderer.enabled = false;
		// Reading .material gives this renderer its own material instance, which is tinted black
		// at 25% alpha.
		MyShadow.GetComponent<Renderer>().material.color = new Color(0.0f,0.0f,0.0f,0.25f);
		// An unfinished hit animation is replayed with state 5, and recycling waits until it has
		// played.
		if(MyAnimation["HitG_AM"].normalizedTime < 0.95f)
		{
			MyAnimation.Rewind("HitG_AM");
			MyAnimation.Play("HitG_AM");			
			MonsterEScript.MyStateNum = 5;
			yield return new WaitForSeconds(MyAnimation["HitG_AM"].length);
		}
		
		// MyStateNum becomes 6 here, and MyRecycle then sets MyState, which is a separate field,
		// to 99.
		MonsterEScript.MyStateNum = 6;
		
		MyRecycle();
	}
	
		
	void MyRecycle()
	{
		
		MyAnimation.Stop();
		// Despawns MonGObj, then deactivates the linked instance's object and shadow, and puts
		// life back to 15 on both scripts.
		MonsterPools.Despawn(MonGObj);
		audio.Stop();
		
		MonsterEScript.gameObject.SetActive(false);
		MonsterEScript.MyShadow.gameObject.SetActive(false);
		MonsterEScript.IsDead = false;
		IsDead = false;
		thismonsterlife = 15;
		MonsterEScript.MyLife = 15;
		MonsterEScript.MyState = 99;
		// Puts the GuardMode_AM animation state on layer 1 for the next spawn.
		MyAnimation["GuardMode_AM"].layer = 1;
		
	}
	
	/// <summary>
	/// E is in attack mode while it chases and in guard mode otherwise. The mode scripts switch
	/// themselves off, so E runs the one it is in.
	/// </summary>
	void Update()
	{
		// The cast to Component lets the conditional choose between the two different script
		// types.
		if(!IsDead) (IsChase ? (Component)MyAttackScript : MyGuardScript).SendMessage("Update");
	}
	
	void MonCheck()
	{
		// Subtracted without an IsDead check; CheckDeath's guard stops a second death.
		thismonsterlife -= GetComponent<A_MonsterEvent>().TakeDamage();
		CheckDeath();
	}
	
	void MonBoom(int Index)
	{
		// Spawns a rocket explosion at this enemy's position and passes Index through unchanged.
		Particle_SpawnManager.FireRocketExplosion(MyTransform.position, Index);
	}
}
