using UnityEngine;
/// <summary>
/// Player body for the speed bike. On enable it plays music, sets the starting durability, attaches
/// particles and places the dash. Trigger touches dispatch either a dash or a flash.
/// </summary>
public class SpeedMotorLife : TPObject{
	private bool DownOnce;
	
	public MeshRenderer PlayerShadow;			// 쉐도우
	/// <summary>
	/// This is static so the radar and landing scripts can reach the bike. It is set in OnEnable,
	/// so it holds the most recently enabled bike.
	/// </summary>
	public static Transform MyTransform;
	
	public static Animation MyAnimation = null;	// 애니메이션
	
	public Transform BumperMover;				// 자동차 트랜스폼
	// ! 쉐이킹 관련
	private float TankShockX;
	private float TankShockZ;
	
	
	public SkinnedMeshRenderer CaptainRenderer;		// 캡틴 렌더러
	public Animation CaptainAnimation;				// 캡틴 애니메이션
	
	// ! 파괴시
	public ParticleEmitter TankExplosion1;			// 파괴파편 1
	public ParticleEmitter TankExplosion2;			// 파괴파편 2
	public ParticleEmitter TankExplosion3;			// 파괴파편 3
	public SpeedMotorRadar MyRadar;					// 레이더
	
	private float ShockTime;						// 쉐이크용
	private float RotateTime;
	private int ShockDistance;
	
	private string entercolname;					// 터치
	private string exitcolname;						// 터치
	
	public AudioClip TankMusic1;					// 음악
	public AudioClip TankMusic2;					// 음악
	
	public ParticleEmitter SpdMtr_DustmMove;				// 먼지
	public ParticleEmitter SpdMtr_ColMain;					// 이동  >> 큰모양
	public ParticleEmitter SpdMtr_ColFlash;					// 이동  >> 튀는
	public ParticleEmitter SpdMtr_rush;						// 이동  >> 돌진시
	public ParticleEmitter SpdMtr_rushcircle;				// 이동  >> 돌진쉴드
	
	public Transform SpdMtr_ColTrans;						// 이동  >> 원형트랜스폼
	public MeshRenderer SpdMtr_ColRender;					// 이동  >> 원형렌더
	public Material SpdMtr_ColMaterial;						// 이동  >> 원형마테리얼
	
	private float ColMaterialR;								// 이동  >> 원형마테리얼 R값
	private float ColMaterialG;								// 이동  >> 원형마테리얼 G값
	private float ColMaterialB;								// 이동  >> 원형마테리얼 B값
	
	public AudioClip Tank_DownComp;							// 착륙 사운드
	
	
	public AudioClip Tank_Explosion; 		// 파괴사운드
	
	
	public static string idle				= "Spd_idle";	// 기본모션
	public static string idleInEngineTurn	= "R_idle";		// 서있는채로 켜질때
	
	public static string turnEngine			= "L_Down";		// 시동을 켜는 모션
	public static string returnEngine		= "L_Up";		// 시동을 끄는 모션
	
	public static string damage				= "Spd_hit";	// 데미지 모션

	public static bool IsCharge 			= false;
	
	public Transform TankSelectTrn;
	public GUITexture TankSelectGUI;
	
	public UI_Captain UI_CaptainScp;
	
	public RocketLauncherControl RktCtlScp;
	
	public Animation anim;
	
	Col4Mgr_Script col4Manager { get { return Col4Mgr_Script.Instance; } }
	
	void OnEnable()
	{
		// 사운드 연주
		GameObject.Find("SoundManager").audio.PlayOneShot(TankMusic1);
		GameObject.Find("SoundManager").audio.PlayOneShot(TankMusic2);
		
		// Hard mode always starts with 5 durability, whatever the option value is.
		if(BattleOptionManager.Mode == "Hard")
		{
			GuideSkip.TankHP = 5;
		}
		else
		{
			GuideSkip.TankHP = BattleOptionManager.TankDurability;
		}
		
		IsCharge = false;
		
		// 종속된 라이트 켜기
		transform.Find("RktLch_Sight/LandingLight").gameObject.SetActive(true);
		
		
		// 나의 트랜스폼
		MyTransform = transform;
		MyAnimation = anim;
		
		SaveOnExit();
		
		// ModelStart runs 0.2 seconds after enable, not in the same frame.
		StartCoroutine(// * 0.2초 딜레이
		this.TPWaitForTime(0.2f, delegate(TPCode t) 
		{
			ModelEffectCreate.ModelStart(1);
		}));
	
		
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
		SpdMtr_ColMain.emit = 			true;						// 발사체
		SpdMtr_DustmMove.emit = 		true;	
		SpdMtr_ColMain.transform.rotation = BumperMover.rotation;
		SpdMtr_ColFlash.transform.rotation = BumperMover.rotation;
		SpdMtr_rush.transform.rotation = BumperMover.rotation; 
		
		anim["SpdMtr_ColSkill1"].speed = 1;
		anim["SpdMtr_ColSkill2"].speed = 1;
		
		// Check widens only the x axis (3.35 instead of 2.7). Hull scales BumperMover uniformly by
		// 1.2.
		if(!StarGetControl.Check)	transform.localScale = new Vector3(2.7f, 2.7f, 2.7f);
		else						transform.localScale = new Vector3(3.35f, 2.7f, 2.7f);
		
		if(!StarGetControl.Hull)	BumperMover.localScale = new Vector3(1, 1, 1);
		else						BumperMover.localScale = new Vector3(1.2f, 1.2f, 1.2f);
	}
	
	
	// ! 거리
	void SetBack()
	{
	}
	
	
	// 첫 시작 -----------------------------------------------------------------------------
	void Start ()
	{
		// The idle animation stop waits 0.1 seconds after Start.
		StartCoroutine( 
		this.TPWaitForTime(0.1f, delegate(TPCode t) 
		{
			// 모션
			ModelEffectCreate.Instance.ChildAnimStop(idleInEngineTurn);
		}));
		
		BattleStopMgr.IsInvasibleStop = false;
	}
	// ----------------------------------------------------------------------------
	
	void OnTriggerEnter(Collider col)
	{
// 애니메이션 -----------------------------------------------------------------------------
		if( col.name == "Col_TankSelectTrn" )				/// 캐릭터선택창 캐릭터터치
		{
			// Touching the select collider marks the bike as chosen. It sets PersonalNum to 1 and
			// satellite slot 0 to 2.
			TankSelect.IsSpdMtr = true;
			TankSelect.IsTank = false;
			
			BattleOptionManager.PersonalNum = 1;
			StarGetControl.NowSatLit[0] = 2;

		}
		
		
		
		// A button's name carries an integer from the sixth character on; any other name reads -1.
		int buttoncheck;		/// 터치했을때 맞는 건지 확인
		if(col.name.Length < 5 || !int.TryParse(col.name.Substring(5), out buttoncheck)) buttoncheck = -1;
		
		for(int i = 0; i < 6; ++i)
		{
			// When that suffix is 0 to 5, buttoncheck is replaced by the number after "Col_" minus
			// 10000 (Col_10001 reads 1).
			if(buttoncheck == i)
			{
				buttoncheck = System.Convert.ToInt32(col.name.Substring(4)) - 10000;			
				break;
			}
		}
		
		// ! 돌진클릭시
		if( Col_Up.BoolHit == false && Col_Up.IsButtonTranslate == false  &&
			ColAwayButton.IsBattleData == false &&
  		   (TouchHelper.IsHit( TouchHelper.TouchEventNowTargetCol) == true && TouchHelper.TouchEventNowTargetCol.tag == col4Manager.U_TankBuster)) 		// ! 돌진은 트리거가 아닌 컬리더로 체크		
		{
			  // Unique touch hits are cleared before the shared hit conditions, so the dash starts
			  // from an empty hit state.
			  for( int i = 0; i < col4Manager.ArrMgrUniqTouchHit.Length; ++i ) {
				col4Manager.ArrMgrUniqTouchHit[i] = false;
			}
			
			col4Manager.MyScript.ClearHitConditionByTag("all");
			
			EffectSystem.CreateEffect(18, MyTransform.position, transform.rotation);  // 돌진시

			MyTransform.GetComponentInChildren<Animation>().Play("Spd_CollisionMain");
			ModelEffectCreate.Instance.ChildAnimStop("Spd_CollisionMain");
			
			// ! 터치 이펙트 적용, 애니메이션으로 체크?
			FeverSystem.ChkFvrColEffectToTool();
			
		}
		else if(BattleOptionManager.ButtonState[1] == 0 && buttoncheck == 1)	// ! 점멸
		{
			// While the battle is stopped, no flash effect plays and IsTouchDash is cleared;
			// otherwise the flash plays and IsTouchDash is set.
			if(BattleStopMgr.IsBattleStop == true)
			{
				FeverSystem.IsTouchDash = false;
				Debug.LogError("중지중임.");
			}
			else 
			{
				col4Manager.MyScript.ClearHitConditionByTag("all");
				
				EffectSystem.CreateEffect(19, MyTransform.position, transform.rotation);  // 점멸 1번재 복
				EffectSystem.CreateEffect(20, BumperMover.position, BumperMover.rotation);  // 점멸 1번째 바닥
				MyTransform.GetComponentInChildren<Animation>().Play("Spd_CollisionFlash");
				ModelEffectCreate.Instance.ChildAnimStop("Spd_CollisionFlash");
				
				// ! 터치 이펙트 적용, 애니메이션으로 체크?
				FeverSystem.ChkFvrColEffectToTool();
				FeverSystem.IsTouchDash = true;
			}
		}
	}
	
	// ! 스피드모터의 킬 수를 저장
	public static void SaveOnExit()
	{
		TPPlayerPrefs.SetInt("B_Bumper", "Save", MonsterManager_Pre.KillCount[2]);
		TPPlayerPrefs.SetInt("B_AccBumper", "Save", MonsterManager_Pre.KillCountAc[1]);
	}
}
