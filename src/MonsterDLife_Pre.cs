/*
 * Tracks the life of one pooled enemy and sends it back to MonsterPools once its life falls below
 * 1. Bullets, lasers, landmine blasts, storm bombs and A_MonsterEvent damage all lower
 * thismonsterlife and then call CheckDeath. CheckDeath reports the death to the manager, rolls
 * drops and starts the SetDieInfo coroutine. That coroutine plays out the hit and stun animations,
 * switches off the radar and ends in MyRecycle. MonsterDScript may point at another instance, and
 * recycling resets both scripts, so the next spawn starts at 120 life.
 */
using UnityEngine;
using System.Collections;

public class MonsterDLife_Pre : TPObject 
{	
	public Transform MyTransform;
	public SphereCollider MySphereCollider;
	public MonsterDLife_Pre MonsterDScript;
	
	public Transform MyShadow;
	
	private bool OnLaser=false;
	private float JumpDistance;
	private bool MyJump = false;
	private float JumpTime;
	private float JumpHeight;
	private string entercolname;
	public int BoolIndex = 0;
	
	private bool IsDead;
	private float RandomTime;
	public Animation MyAnimation;
	private int LandBombIndex;
	
	private bool IsChase=false;
	private float MyMoveSpeed;
	
	private float ImpactDistance;
	
	private float CamDistance;
	public ParticleEmitter MyJumpEmitter;
	
	public ParticleEmitter MyLaserHitEmitter1;
	public ParticleEmitter MyLaserHitEmitter2;
	private MonsterRadar MyRadarScp;
	public GUITexture MyRadar;
	
	
	private GameObject MonGObj;
    private Transform TempTrans;
	private GameObject TempGObj;
	
	public MonsterManager_Pre MyGameManagerScript;
	/// <summary>
	/// Life counted down by hits, the life it spawns with, and its state: MyState is Stop while it
	/// waits in the pool, MyStateNum 5 while its hit animation plays.
	/// </summary>
	public int thismonsterlife = 120;
	public int MyLife = 120;
	public int MyState;
	public int MyStateNum;
	public int Stop = 0;
	
	void Start()
	{	
		JumpTime=0.15f;
		JumpHeight = 3.5f;
		
		// When another instance is linked, MonGObj is that instance's object, so despawning and
		// resetting act on it and not on this one.
		if(MonsterDScript)
			MonGObj = MonsterDScript.gameObject;
		else
		{
			MonsterDScript = this;
			MonGObj = gameObject;
		}
		// The radar script comes from the children; SetDieInfo and MyRecycle both dereference it.
		MyRadarScp = GetComponentInChildren<MonsterRadar>();

	}
	
	void OnEnable()
	{

	}
	
	void OnDisable()
	{

	}
		

	
	
	void OnTriggerEnter(Collider col) 
	{
		if(!IsDead)
		{
			// A bullet takes 1 life; a laser takes 3 and also emits hit particles and plays the
			// audio source. Starting from 120, forty laser contacts bring life to exactly 0.
			if(col.name=="Bullet(Clone)" && !OnLaser)
			{
				thismonsterlife--;
				OnLaser = true;
				entercolname = col.name;
			}
			else if(col.name=="Laser_Hit(Clone)" && !OnLaser)
			{
				thismonsterlife-=3;
				OnLaser = true;
				entercolname = col.name;
				MyLaserHitEmitter1.Emit();
				MyLaserHitEmitter2.Emit();
				audio.Play();
			}
			else if(col.name=="LandmineExplosionSmallMonster" && !OnLaser)
			{	
				// The float Random.Range returns 10 to 30 and the cast truncates, so a landmine
				// takes 10 to 29, and 30 only when the range returns exactly 30.0.
				int damage = (int)UnityEngine.Random.Range(10.0f, 30.0f);
				thismonsterlife = thismonsterlife - damage;
				OnLaser = true;
				entercolname = col.name;
			}
			// Runs after every entry while alive, even when no branch matched; it only acts once
			// life is below 1.
			CheckDeath();
		}
	}
	
	void OnTriggerExit(Collider col)
	{
		// An exit clears OnLaser, so each bullet, laser or landmine is counted once per contact.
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
	
	public void StormBombAct()
	{

		// A storm bomb takes 95, so from a full 120 one bomb leaves 25 and a second one kills.
		if(IsDead == false)
		{
			thismonsterlife -=95;			
			CheckDeath();

		}
		else
		 thismonsterlife = 0;		
	}

		
	void CheckDeath()
	{
		// IsDead lets this fire at most once per life, so the manager report and the drop roll are
		// not repeated by MonCheck hits during the death coroutine.
		if(thismonsterlife<1 && IsDead==false)
		{			
			MyGameManagerScript.DeadMonsterNum(BoolIndex);
			MonsterManager_Pre.RollForDrops(MyTransform.position);
			IsDead = true;			
			MyTransform.root.GetChild(2).gameObject.SetActive(false);
			
			StartCoroutine("SetDieInfo");
		}
	}
	
	IEnumerator SetDieInfo()
	{
		
		// The storm generator is found by object name on every death, and its shield flag is
		// cleared.
		GameObject.Find("PlayerStormGenerator").GetComponent<StormEffectGenerator>().IsHaveShield = false;
		RandomTime = UnityEngine.Random.Range(0.25f, 0.35f);
		
		MyJumpEmitter.emit = false;
		audio.Stop();
		
		// A hit animation still under 95% is replayed, and recycling waits until it has played.
		if(MyAnimation["Hit_AM"].normalizedTime < 0.95f)
		{
			
			MyAnimation.Rewind("Hit_AM");
			MyAnimation.Play("Hit_AM");		
			MonsterDScript.MyStateNum = 5;
			yield return new WaitForSeconds(MyAnimation["Hit_AM"].length);
		}
		


		MyAnimation.Play("Stun_AM");
		MonsterDScript.MyStateNum = 5;

		// The radar is taken down here; MyRecycle turns the icon and the radar script back on, but
		// not the CurrentTarget object or the MyRadar texture.
		MyRadarScp.CurrentTarget.gameObject.SetActive(false);
		MyRadarScp.IconTransform.gameObject.SetActive(false);
		MyRadarScp.enabled = false;
		MyRadar.enabled = false;
		
		MyRecycle();		
	}
	
	void MyRecycle()
	{
		print("MyRecycle");
		MyAnimation.Stop();
		MyJumpEmitter.emit = false;
		
		// Despawns MonGObj, then deactivates the linked instance's object and its shadow.
		MonsterPools.Despawn(MonGObj);
		audio.Stop();
		MonsterDScript.gameObject.SetActive(false);
		MonsterDScript.MyShadow.gameObject.SetActive(false);
		IsDead = false;
		MonsterDScript.IsDead = false;
		thismonsterlife = 120;
		MonsterDScript.MyLife = 120;
		MonsterDScript.MyState = MonsterDScript.Stop;
		// The radar that SetDieInfo took down comes back with the next spawn.
		MyRadarScp.IconTransform.gameObject.SetActive(true);
		MyRadarScp.enabled = true;
		// The manager gets this script's index in MonsterDScripts; IndexOf gives -1 if the script
		// is not in that array.
		MonsterManager_Pre.CheckOffD(System.Array.IndexOf(MonsterManager_Pre.MonsterDScripts, this));
	}
	
	void Update()
	{
	}
	
	void MonCheck()
	{
		// The damage is subtracted without an IsDead check, and CheckDeath's own guard stops the
		// enemy from dying twice.
		thismonsterlife -= GetComponent<A_MonsterEvent>().TakeDamage();
		CheckDeath();
	}
	
	void MonBoom(int Index)
	{
		// Spawns a rocket explosion at this enemy's position and passes Index through unchanged.
		Particle_SpawnManager.FireRocketExplosion(MyTransform.position, Index);
	}
}
