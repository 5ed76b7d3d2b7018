using UnityEngine;
public partial class TankSelect : TPObject{
	/// <summary>
	/// Select and continue screen. It handles touch buttons while paused, retries and the start
	/// guide.
	/// </summary>
	public GUITexture GUISeigeTank;
	public GUITexture GUIBumper;
	public GUITexture GUISatellite;
	public GUITexture TankSelectGUI;
	
	public Texture GUI_btnCallX_up;
	
	//알파값조절
	private float GUITankColor;
	private float GUISpdMtrColor;
	private float GUISatLitColor;
	
	public Transform TankSelectTrn;
	private int tcount = 0;
	
	public static bool IsTank = false;
	public static bool IsSpdMtr = false;
	// UI_Captain이 선택창을 띄울 때 켠다: 그동안 배틀이 멈춘다
	public static bool ShowTankSelect = false;
	
	// 호출해서 내릴 탱크와 스피드모터
	public TankSpawn TankSpawnScp;
	public SpeedMotorDown SpdMtrDownScp;
	
	private Touch touch;
	
	// 어떤 트리거를 지나쳤는지를 검출
	private int TouchEnterIndex = 0;
	private int TouchExitIndex = 0;
	
	public TankSelect MyScript;
	public SatelliteALife SatLitScpA;
	public SatelliteALife SatLitScpB;
	
	public Camera MainCamera;
	
	private bool IsTouch;
	
	public Transform ColAwayTrn;
	public SphereCollider ColAwayCol;
	
	// 새 게임(다시하기 포함): 행성 에너지는 가득, 어느 Start보다 먼저
	void Awake ()
	{
		TankLife.TankEnergy = 100;
		TankLife.TriggerOnOff = false;
	}
	
	void Start ()
	{
		IsTank = true;
		IsTouch = false;
		
		// A zero-second wait, then 0.1 seconds more, passes before IsStart is set. Until then,
		// Update skips the stopped-battle branch.
		StartCoroutine(this.TPWaitForTime(0.0f, delegate(TPCode t) 
		{
			// There are eight button slots. A slot in state 1 gets the crossed texture and a
			// smaller scale, so child i must exist for every flagged slot.
			for(int i = 0; i < 8 ; ++i)
			{
				if(BattleOptionManager.ButtonState[i] == 1)
				{
					transform.GetChild(i).GetComponent< GUITexture >().texture = GUI_btnCallX_up;
					transform.GetChild(i).localScale = new Vector3(0.45f, 0.23f, 1);
				}
			}
			
			// * 0.1초 딜레이
			StartCoroutine(// ! 첫 시작 -----------------------------------------------------------------------------
			this.TPWaitForTime(0.1f, delegate(TPCode t2) 
			{
				IsStart = true;
				ModelEffectCreate.Instance.ChildAnimStop (TankLife.idle);
				ModelEffectCreate.Instance.IsAnimationStart = true;
				BattleStopMgr.IsInvasibleStop = false;
			}));
		}));
		
		
	}
	
	void OnEnable()
	{
		MyScript = this;
		TankSelectGUI.gameObject.SetActive(true);
	}
	
	TotalGame dataStage { get { return TotalGame.MyScript; } }
	
	/// <summary>
	/// A call button lands its vehicle 3 to the captain's right: the tank (through TankSpawn's
	/// stored place) or the speed motor, sending the other one away, or both satellites on either
	/// side. The button stays off until the vehicle is gone (ModelEffectCreate.AllButtonOn). A call
	/// made on the select screen also closes it and the game goes on.
	/// </summary>
	void TouchEvent(string name)
	{
		Vector3 side = BombCaptainLife.MyTransform.position + Vector3.right * 3;
		if(name == GUISeigeTank.name)
		{
			IsTank = true;
			IsSpdMtr = false;
			SpdMtrDownScp.gameObject.SetActive(false);
			TankSpawnScp._POSX_ = side.x;
			TankSpawnScp._POSY_ = side.y;
			TankSpawnScp._POSZ_ = side.z;
			TankLife.IsEffect = true;
			GameControlCenter.IsYourSelectCar = 2;
			GUISeigeTank.enabled = false;
			TankSpawnScp.gameObject.SetActive(true);
		}
		else if(name == GUIBumper.name)
		{
			IsSpdMtr = true;
			IsTank = false;
			TankSpawnScp.gameObject.SetActive(false);
			SpdMtrDownScp.transform.position = side;
			GameControlCenter.IsYourSelectCar = 3;
			GUIBumper.enabled = false;
			SpdMtrDownScp.gameObject.SetActive(true);
		}
		else if(name == GUISatellite.name)
		{
			SatLitScpA.transform.position = side;
			SatLitScpB.transform.position = side - Vector3.right * 6;
			TotalGame.MyScript.SatLitManagerScp.enabled = true;
			TotalGame.MyScript.SatLitManagerScp.SatLitScpARot.enabled = true;
			TotalGame.MyScript.SatLitManagerScp.SatLitScpBRot.enabled = true;
			GUISatellite.enabled = false;
			SatLitScpA.gameObject.SetActive(true);
			SatLitScpB.gameObject.SetActive(true);
		}
		else return;
		
		if(ShowTankSelect)
		{
			ShowTankSelect = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}
	}
	
	// ! 버튼을 누르는 동안 그 버튼의 툴팁
	void TouchToolTipHolds(int buttoncheck)
	{
		ToolTip.MyScript.StartCoroutine("ToolTipLostTimer");
		ToolTip.MyScript.StartCoroutine(ToolTip.MyScript.ToolTiper(TPCode.WhatTimeIsNow(), buttoncheck));
	}
	
	// ! 스타트 가이드 터치: 터치 이펙트, 가이드 컬라이더를 치우고 UI를 제자리로
	void StartBeforeMotion(Vector3 point)
	{
		EffectSystem.CreateEffect(171, point, Quaternion.identity);
		ColAwayCol.enabled = false;
		UIEnd();
	}
	
	void MenuExit()
	{
		Time.timeScale = 1;
		Application.LoadLevel("menu");
	}
	
	// FindOBJ
	
	public Transform CtrlTrn;
	public Transform BHBTrn;
	public Transform STBTrn;
	public Transform FT1Trn;
	public Transform FT2Trn;
	public Transform FT3Trn;
	public Transform NMSTrn;
	public Transform PauseTrn;
	
	public Transform SMCgeTrn;
	public Transform SMCgeCleTrn;
	
	private bool IsStart = false;
	
	public UI_Captain UI_CaptainScp;
	
	// ! UI
	private void UIEnd()
	{
		// ! 마우스 클릭(필살기) - 플레이어 
		CtrlTrn.localPosition = new Vector3(0, 130, 0);
		
		// ! 버튼 UI컨트롤
		BHBTrn.localPosition = new Vector3(-241, 45, 0);
		STBTrn.localPosition = new Vector3(241, 45, 0);
		
		// ! F터치
		FT1Trn.localPosition = new Vector3(-255, 100, 0);
		FT2Trn.localPosition = new Vector3(-255, 50, 0);
		FT3Trn.localPosition = new Vector3(-255, 0, 0);
		
		// ! 한계 돌파
		NMSTrn.localPosition = new Vector3(0, -40, 0);
		
		// ! 스톱
		PauseTrn.localPosition = new Vector3(0, -160, 0);
		
		
		// ! 컨티뉴
		SMCgeTrn.localPosition = new Vector3(330, 0, 0);
		SMCgeCleTrn.localPosition = new Vector3(-330, 0, 0);
	}
	
	
	// ! 우주공간 클리어 연출
	private void Resualt()
	{
		// 디버프 넣기
		StopCoroutine("HyperRecovery");
		
		if(TankInfo.IsHyper)
		{
			EffectSystem.DestroyEffect("_Skillup_2_3_4");
		}
		
		// * 3.0초 딜레이
		StartCoroutine(this.TPWaitForTime(3.0f, delegate(TPCode t) 
    	{
    		TankInfo.IsHyper = false;
    	}));
    
		
		if (TankInfo.IsInvisible == true)
		{
			EffectSystem.DestroyEffect("Missile_Demage_P");
			TankInfo.IsInvisible = false;
			StopCoroutine("CInvisible");
		}
		
		if (TankInfo.IsImmortal == true)
		{
			TankInfo.IsImmortal = false;
			
			Tank_Bullet.SetOrnamentsAndTentacleAlpha(true);
			
			StopCoroutine("CImmortal");
			
			
			TankLife.MyTransform.GetComponent<TankHandler>().OnOffHandler_Shield(0);
		}
		
		// After hyper, invisible and immortal states are cleared, durability is restored to 5.
		// IsHyper itself is cleared 3 seconds later.
		GuideSkip.TankHP = 5;
	}
	
	
	void Update ()
	{
		// ! 호출 버튼 (선택창에서 누르면 선택창도 닫는다)
		foreach (GUITexture btn in new GUITexture[] { GUISeigeTank, GUIBumper, GUISatellite })
			if (TPScript.Pressed(btn)) TouchEvent(btn.name);
		
		if(IsStart == true)
		{
			// While the battle is stopped, touches are handled here and Update returns early, so
			// continue input is never read.
			if(BattleStopMgr.IsBattleStop) // ? 배틀스탑이면 진입
			{
				if (Input.GetMouseButton(0))
				{
					// IsTouch latches until the mouse is released, giving one hit per press.
					if(IsTouch == false)
					{
						Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
						RaycastHit hit;
						// The loop runs once per touch but always casts the same mouse ray. With
						// zero touches, nothing is cast.
						for (int i = 0; i < Input.touchCount; ++i)
						{
							
							if (Physics.Raycast(ray, out hit, 100) == true)
							{
								IsTouch = true;
								
								// ! 버튼체크
								int buttoncheck;
								
								// "Col_Up" maps to 4, any other button name to the integer after its
								// fifth character; a name without one is no button (-1, no tooltip).
								if(hit.collider.name == "Col_Up")
									buttoncheck = 4;
								else if(hit.collider.name.Length < 5 || !int.TryParse(hit.collider.name.Substring(5), out buttoncheck))
									buttoncheck = -1;
								
								
								TouchEvent(hit.collider.name);
								
								EffectSystem.CreateEffect(171, hit.point, new Quaternion(0, 0, 0, 0));
								
								if(buttoncheck >= 0) TouchToolTipHolds(buttoncheck);
							}
							
						}
					}
				}
				else
				{
					IsTouch = false;
				}
				
				return;
			}
		}
			
		//버튼 클릭시
		tcount = Input.touchCount;
		
		// 컨티뉴창에서의 터치입력
		if (Input.GetMouseButton(0))
		{
			// 기존의 터치상태가 초깃값이라면
			if(touch.phase == TouchPhase.Began)
			{
				Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				for (int i = 0; i < Input.touchCount; ++i)
				{
					
					// ! 레이 체크
					if (Physics.Raycast(ray, out hit, 100) == true)
					{
						
						
						string buttonname = hit.collider.name;
						
						// "Up"을 비교해서 한글자라도 다르면
						if(hit.collider.name.Substring(0, 2) != "Up")
						{
							if(buttonname == "Col_ResurrectionTrn")							// 부활창 캐릭터터치
							{
								EffectSystem.CreateEffect(171, hit.point, new Quaternion(0, 0, 0, 0));
							}
							else if(buttonname == "Col_StartGuid")				// 게임스타트터치하기
							{
								CameraCtrl.IsStartEnd = true;
								
								StartBeforeMotion(hit.point);
							}
							else if( buttonname == "Col_PauseB" )			// * 메뉴나가기(아직 미지정)
							{
								MenuExit();
							}
							
							else if(buttonname == "SMG_B1")
							{
								// Continue clears the col4 objects, records the energy time and
								// marks the game as continuing.
								Col4Mgr_Script.Instance.SetVisibleAll(false);
								Col4Mgr_Script.Instance.RemoveObject();
								DataSave.EnergySavePoint = TPCode.WhatTimeIsNow();
								
								STGManagerData.IsContinue = true;
								TTButton.RetEnergy = false;
								
								// 지금 죽은 자리에서 조금 위치에 놔둠 >> 탱크를 넣기 전에 월드 위쪽으로 올려짐
								STGManagerData.Mybase.transform.position = TPTool.TempVector3.Copy().AddPosZ(TankLife.MyTransform.position.z - 1.5f).Position;
								
								EffectSystem.CreateEffect(46, TankLife.MyTransform.position, TankLife.MyTransform.rotation); 
								
								TankLife.MyTransform.position = new Vector3(TankLife.MyTransform.position.x, 25, TankLife.MyTransform.position.z); 
								TankLife.MyTransform.localScale = Vector3.one;

								dataStage.BossFightOnStage();
								
								// Destroy takes effect at the end of the frame, so the boss-stop
								// reset below still runs.
								Destroy(gameObject);
								
								// ! 재도전시 보스중지 해제
								AutomaticTheProgress.BossActStop = false;
								
							}
						}
					}
				}
				
			}
		}
		
		
		// Runs every frame after input and keeps the last Began touch for the next frame's check.
		for (int i = 0; i < Input.touchCount; ++i)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				touch = Input.GetTouch(i);
			}
		}
	}
}
