using UnityEngine;
/// <summary>
/// Player body for the tank. It sets durability and particles on enable and dispatches dash and
/// flash touches.
/// </summary>
public class TankLife : TPObject{
		

	private bool DownOnce;
	public SkinnedMeshRenderer MyRenderer;
	
	public MeshRenderer PlayerShadow;			// 쉐도우
	public static Transform MyTransform;
	// ! 쉐이킹 관련
	private float TankShockX;
	private float TankShockZ;
	
	public Material MyMaterial;					// 캡틴 머테리얼
	public Animation CaptainAnimation;			// 캡틴 애니메이션
	
	// ! 파괴시
	public ParticleEmitter TankExplosion1;			// 파괴파편 1
	public ParticleEmitter TankExplosion2;			// 파괴파편 2
	public ParticleEmitter TankExplosion3;			// 파괴파편 3
	public TankRadar MyRadar;						// 레이더
	
	private float ShockTime;						// 쉐이크용
	private float RotateTime;
	private int ShockDistance;
	
	private string entercolname;					// 터치
	private string exitcolname;						// 터치
	
	public AudioClip TankMusic1;					// 음악
	public AudioClip TankMusic2;					// 음악
	
	public ParticleEmitter TankDust_still;			// 정지상태
	public ParticleEmitter TankDust_move;			// 이동상태
	
	public AudioClip Tank_DownComp;					// 착륙 사운드
	public AudioClip Tank_Explosion; 				// 파괴사운드
	
	// ! 스크립트
	public Transform TankSelectTrn;
	public GUITexture TankSelectGUI;
	
	public UI_Captain UI_CaptainScp;
	
	public RocketLauncherControl RktCtlScp;
	
	// 행성 에너지: 가득 100 (GameLevelData.EnergyMax 1), 행성이 맞으면 준다
	public static float TankEnergy = 100;
	// 행성 에너지가 다 되면 켜진다
	public static bool TriggerOnOff = false;
	public static string idle = "Cul_idle";			// 기본모션
	// 다음 착륙에 엔진 이펙트 (TankDown이 한 번 쓰고 끈다)
	public static bool IsEffect = false;
	
	Col4Mgr_Script col4Manager { get { return Col4Mgr_Script.Instance; } }
	
	void Start ()
	{
		// Sets the shared transform and turns the shield off before ModelStart runs at 0.12
		// seconds.
		MyTransform = transform;
		
		TankLife.MyTransform.GetComponent<TankHandler>().OnOffHandler_Shield(0);
		
		StartCoroutine(// * 0.12초 딜레이
		this.TPWaitForTime(0.12f, delegate(TPCode t) 
		{
			ModelEffectCreate.ModelStart(1);
		}));
	}
		
	//재생
	void OnEnable ()
	{
		GameObject.Find("SoundManager").audio.PlayOneShot(TankMusic1);
		GameObject.Find("SoundManager").audio.PlayOneShot(TankMusic2);
		
		// Hard mode always starts with 5 durability.
		if(BattleOptionManager.Mode == "Hard")
		{
			GuideSkip.TankHP = 5;
		}
		else
		{
			GuideSkip.TankHP = BattleOptionManager.TankDurability;
		}
		
		// 나의 트랜스폼
		MyTransform = transform;
		
		SaveOnExit();
		
		// This runs after durability is set. When HP is false and IsHard is true, it overrides
		// durability with TankInitStockCountHard.
		CheckTankParticle();
		DownOnce = true;
		
		// ! 좌현 우현 체크
		if(BattleOptionManager.IsLeft == 0)	TankDash.MyTransform.localPosition = new Vector3(-60, 0, 0);
		else								TankDash.MyTransform.localPosition = new Vector3(60, 0, 0);
	}
	
	void OnDisable()
	{
		// ! 자동으로 싹다 돌림
		ModelEffectCreate.AllButtonOn();
	}
	
	// 탱크에 붙이기
	void CheckTankParticle()
	{
		TankDust_still.emit = false;
		TankDust_move.emit = true;
		TankDust_still.enabled = false;
		TankDust_move.enabled = true;
		
		if(StarGetControl.HP)
		{
		}
		else if( STGManagerData.IsHard )
		{
			GuideSkip.TankHP = STGManagerData.TankInitStockCountHard;
		}
	}
	
	
	
	void SetBack()
	{
	}
	
	
	
	
	void OnTriggerEnter(Collider col)
	{
// 애니메이션 -----------------------------------------------------------------------------
		if( col.name == "Col_TankSelectTrn" )				/// 캐릭터선택창 캐릭터터치
		{
			// The tank is selected only if the bike was the current choice. It sets PersonalNum to
			// 0 and satellite slot 0 to 1.
			if( TankSelect.IsSpdMtr == true )				//부스터>>탱크로 변환
			{
				TankSelect.IsTank = true;
				TankSelect.IsSpdMtr = false;
				
				BattleOptionManager.PersonalNum = 0;
				StarGetControl.NowSatLit[0] = 1;
			}
		}
		
		
		
		// ! 터치 컬라이더 체크하기 (a name without an integer after its fifth character is no button: -1)
		int buttoncheck;
		if(col.name.Length < 5 || !int.TryParse(col.name.Substring(5), out buttoncheck)) buttoncheck = -1;
		
		// Unlike the bike, the dash here also fires when the trigger's own tag is hit.
		if( Col_Up.BoolHit == false && Col_Up.IsButtonTranslate == false  && ColAwayButton.IsBattleData == false &&
			( TouchHelper.IsHit(col.tag) == true || 
			  (TouchHelper.IsHit( TouchHelper.TouchEventNowTargetCol ) == true && TouchHelper.TouchEventNowTargetCol.tag == col4Manager.U_TankBuster) ) 	// ! 돌진은 트리거가 아닌 컬리더로 체크
		  )	// ! 돌진클릭시 
		{
			
			
			col4Manager.MyScript.ClearHitConditionByTag("all");
			
			col4Manager.MyScript.ChkCol4ManagerListOn = true;
			
			for( int i = 0; i < col4Manager.ArrMgrUniqTouchHit.Length; ++i ) {
				col4Manager.ArrMgrUniqTouchHit[i] = false;
			}
			
			MyTransform.GetComponentInChildren<Animation>().CrossFadeQueued("Cul_CollisionMain");
			
			// ! 돌진시
			EffectSystem.CreateEffect(20, MyTransform.position, transform.rotation);
			
			// ! 체크용
			Tank_Bullet.LockPassingTime = -1f;  			
			// Both dash and flash set LockPassingTime to -1 and a 1 second wait between two clears
			// of the hit conditions.
			col4Manager.MyScript.SetWaitSecForHitAgainByTank(1f);
			col4Manager.MyScript.ClearHitConditionByTag("all");
			
			// ! 터치 이펙트 적용, 애니메이션으로 체크?
			FeverSystem.ChkFvrColEffectToTool();
		}
		else if(BattleOptionManager.ButtonState[0] == 0 && buttoncheck == 0)	// ! 점멸
		{
			if(BattleStopMgr.IsBattleStop == true)
			{
				FeverSystem.IsTouchDash = false;
				Debug.LogError("중지중임.");
			}
			else 
			{
				col4Manager.MyScript.ClearHitConditionByTag("all");
				MyTransform.GetComponentInChildren<Animation>().CrossFadeQueued("Cul_CollisionFlash");
				EffectSystem.CreateEffect(21, MyTransform.position, transform.rotation);  // 점멸 1번재 복
				EffectSystem.CreateEffect(22, MyTransform.position, transform.rotation); 
				
				
				Tank_Bullet.LockPassingTime = -1f;  			
				col4Manager.MyScript.SetWaitSecForHitAgainByTank(1f);
				col4Manager.MyScript.ClearHitConditionByTag("all");
				
				// ! 터치 이펙트 적용, 애니메이션으로 체크?
				FeverSystem.ChkFvrColEffectToTool();
				FeverSystem.IsTouchDash = true;
			}
		}
	}
	
	/// <summary>
	/// The tank goes down once: its wreck flies, the explosion sounds, the pads give the captain
	/// back, and a second later the tank is gone (its call button comes back on).
	/// </summary>
	public void TankDead()
	{
		if(!DownOnce) return;
		DownOnce = false;
		TankExplosion1.Emit();
		TankExplosion2.Emit();
		TankExplosion3.Emit();
		GameObject.Find("SoundManager").audio.PlayOneShot(Tank_Explosion);
		TankSelect.IsTank = false;
		GameControlCenter.IsYourSelectCar = 1;
		StartCoroutine(this.TPWaitForTime(1f, delegate(TPCode t)
		{
			gameObject.SetActive(false);
		}));
	}
	
	/// <summary>
	/// The planet loses energy, down to 0 at the least, and its bar shows it.
	/// </summary>
	public static void DrainEnergy(float energy)
	{
		TankEnergy -= energy;
		if(TankEnergy < 0f) TankEnergy = 0f;
		BombCaptainLife.RefreshPlanetEnergy();
	}
	
	// ! 탱크의 킬 수를 저장
	public static void SaveOnExit()
	{
		TPPlayerPrefs.SetInt("C_Tank", "Save", MonsterManager_Pre.KillCount[3]);
		TPPlayerPrefs.SetInt("C_AccTank", "Save", MonsterManager_Pre.KillCountAc[2]);
	}
}
