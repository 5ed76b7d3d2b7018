/*
 * Runs the fourth tutorial stage: the player faces monster waves one at a time, or pairs of
 * satellites when IsSatMons is set, and after the last monster wave a Next button opens tank
 * selection. OnEnable resets shared state and, when enabled after startup, shows the tank-change
 * banner. Unity calls OnEnable before Start, so Start's IsOnPlayer = true is the value that
 * stands. Update is driven by timers: after 2 s of PlayTimer it clears the banner once and starts
 * the music, then spends PlaySec on the current wave. Progress lives in MonAIndex, PlaySec and the
 * static StaticValue.Mission4Mon_CreateOncebool flag, which both wave kinds share.
 */
using UnityEngine;


public class Mission4: MonoBehaviour {

	public GUITexture HelpTag;
	public Texture MissionTag4;
	public Transform CaptainLifeFrame;
	public Transform CaptainLife1;
	public Transform CaptainLife2;
	public Transform CaptainLife3;
	public Transform RightPad;
	public Transform RightPadCircle;
		
	public Transform LeftPad;
	public Transform LeftPadCircle;
	public Transform CaptainEnergyFrame;
	public Transform CaptainEnergyCount;
	

	public Transform FireStance1;
	public Transform FireStance2;
	public Transform FireStance3;	
	public Transform NormalSwitch;

	
	public Transform BtnBlackholeBomb;
	public Transform BtnStormBomb;
	
	public Transform CaptainTransform;
	public Transform CapShadowTrans;
	public Transform TankTransform;

	public Transform SpdMtrTrans;	
	public Transform SpdMtrMover;
	public SpeedMotorLife SpdMtrScp;
	public LeftBumperControl SpdMtrLScp;
	public RightBumperControl SpdMtrRScp;
	
	
	public LeftTankControl TankLScp;
	public RightTankControl TankRScp;
	public Mission4 MyScript;
	public static GUITexture NextButton;
	public static GUITexture ExitButton;
	public Transform NextButtonTransform;
	public Transform ExitButtonTransform;

	
	int TouchEnterIndex;
	int TouchExitIndex;
	int tcount;
	Touch touch;	
	bool IsStart = false;

	public static int MissionIndex;
	public static int MissionCount = 0;

	string AminmationRun;

	
	public Transform LightnTrans1;
	public Transform LightnTrans2;
	public Transform LightnTrans3;
	public Transform LightnTrans4;
	public LightnCarrier_Tutor LightnScp1;
	public LightnCarrier_Tutor LightnScp2;
	public LightnCarrier_Tutor LightnScp3;
	public LightnCarrier_Tutor LightnScp4;
	public TankLife MyTankScript;
	public AudioClip Tutorial_BGM;
	public static int CallNoticeNum;
	public static int CurrentLightn;
	
	
	/// <summary>
	/// Indexed by MonAIndex together with MonATrans; Update bounds the index by MonAScp.Length
	/// only, so MonATrans needs at least as many entries.
	/// </summary>
	public MonsterAlife_Tutor[] MonAScp;
	public Transform[] MonATrans;
	public int MonAIndex;
	/// <summary>
	/// Static switch between monster waves (false) and satellite pairs (true); OnEnable clears it,
	/// and nothing in this class sets it.
	/// </summary>
	public static bool IsSatMons;
	
	
	public SatelliteALife MySatLitScp1;
	public SatelliteALife MySatLitScp2;
	float WaitSec;
	float PlaySec;
	public GUITexture GUI_TankSelect;
	public Transform SatLitTrans1;
	public Transform SatLitTrans2;
	public int NearIndex;

	/// <summary>
	/// Once the stage is set the player is on at once: there is no countdown here.
	/// </summary>
	void Start () {
		GameManager.MyGameStage = GameStage.Mission4;
		NextButton = NextButtonTransform.gameObject.GetComponent<GUITexture>();
		// OnEnable has already run and set IsOnPlayer false, so this turns the player on; Start
		// runs only once, so a later re-enable leaves IsOnPlayer false unless other code sets it.
		GameControl.IsOnPlayer = true;
	}
	
	void OnEnable() {
		
		// Time.time counts from startup, so the banner and its scale-in from 5x over 2 s are
		// skipped when the component is enabled within the first 0.1 s.
		if (Time.time > 0.1f) {
			GUI_TankSelect.transform.position = new Vector3 (0.5f, 0.25f, -1);
			GUI_TankSelect.texture = Mission4Notice.GUI_TankChange;
			iTween.ScaleFrom(GUI_TankSelect.gameObject, iTween.Hash("x", 5, "y", 5, "time", 2));
		}
	
		GameControl.MissionTag	= MissionTag4;
		Options.GameMode = 4;

		// Default mode 4 becomes 2 when CallNextMission is 4 and 5 when it is 5; CallNextMission
		// is then set to -1 so the swap happens once.
		if (GameControl.CallNextMission == 4)	Options.GameMode = 2;
		
		if (GameControl.CallNextMission == 5)  Options.GameMode = 5;

		GameControl.CallNextMission = -1;		

		Sound_Manager.BGMPlay(ThemeManagerScript.BgmNum);

		MissionCount = 0;
		HelpTag.texture = MissionTag4;		
		GameControl.noticeNo = 4;
		GameControl.noticecount = 0;
		SCP_NoticeControl.missionNo = 1;

		SkillBomb_Counter.Blackhole_count = 3;
		GameControl.CaptainLife = 5;
		GameControl.TimeScore = 0;
		


		
		SkillButton_control.Blackhole_Index = 0;


		UIMaker.UIReset();
		
		Landbomb_monchecker.SetLandBombTrans();
					

		CaptainLife1.renderer.enabled 	= true;
		CaptainLife2.renderer.enabled	= true;
		CaptainLife3.renderer.enabled 	= true;
		GameControl.CaptainLife = 5;
		
		AudioListener.volume = 1.0f;
		GameControl.IsOnPlayer = false;
		GameControl.IsEndStage  = false;
		StaticValue.CheckSlideTime = 0;
		StaticValue.IsSlideSuccess = false;
		TouchControl.IsControl	= true;

	
		CapShadowTrans.renderer.enabled 	= true;
		// The captain's shadow stays rendered but is moved to y -1000, the tank is placed on the
		// captain and deactivated with its children, and the speed motor is parked at (4000, 4000,
		// 4000) with its three scripts off.
		CapShadowTrans.transform.position 	= new Vector3(0, -1000, 0);
		
		TankTransform.transform.position	= CaptainTransform.transform.position;
		TankTransform.gameObject.SetActiveRecursively(false);
		
		StaticValue.Mission2Mon_CreateOncebool	= false;
		StaticValue.Mission3Mon_CreateOncebool	= false;
		StaticValue.Mission4Mon_CreateOncebool	= false;
		StaticValue.Mission5Mon_CreateOncebool	= false;
		StaticValue.Mission6Mon_CreateOncebool	= false;
		
		StaticValue.IsPlayingMission2 = false;
		StaticValue.IsPlayingMission3 = false;
		StaticValue.IsPlayingMission4 = false;
		StaticValue.IsPlayingMission5 = false;
		StaticValue.IsPlayingMission6 = false;
		
		CrystalGetScript.CrystalCount	= 0;
		GameControl.CrystalGetCount	= 0;
		GameControl.CaptainLife = 5;
		
		NormalSwitch.transform.position	= new Vector3(-0.5f, 0.33f, -1.0f);
		
		SpdMtrTrans.renderer.enabled 	= true;
		SpdMtrTrans.transform.position 	= new Vector3(4000, 4000, 4000);
		SpdMtrScp.enabled 				= false;
		SpdMtrLScp.enabled 				= false;
		SpdMtrRScp.enabled 				= false;

		TankLScp.enabled 	= false;
		TankRScp.enabled 	= false;
			
		GameControl.IsOnPlayer 		= false;
		GameControl.IsOnPlayerStop 	= false;
		
		MissionIndex		= 4;		
		StaticValue.PlayTimer = 0.0f;
	
		StaticValue.IsPlayingMission1 = false;
		UI_Parent.CrystalSlot[0]	= 0;
		UI_Parent.CrystalSlot[1]	= 0;
		UI_Parent.CrystalSlot[2]	= 0;
		UI_Parent.CrystalSlot[3]	= 0;

	
		// These start cleared, so each enable begins with monster waves and fresh create-once
		// flags.
		IsSatMons			= false;
		CallNoticeNum		= 0;
		GameControl.ExCrystalCreateOnce = false;
		GameControl.StoneCreateOnce = false;
	}
	
	// Update is called once per frame
	void  Update () {		
		// The Next button, shown after the last wave, opens the tank selection (TankSelect_Tutor
		// on the banner's object), which ends the tutorial.
		if (TouchEnterIndex == 0 && NextButton.enabled && TPScript.Pressed(NextButton)) {
			TouchEnterIndex = 1;
			NextButton.enabled = false;
			GUI_TankSelect.GetComponent<TankSelect_Tutor>().enabled = true;
		}
		
		// The Next-button check above runs outside this guard, so tank selection can open even
		// while play is not on.
		if (StaticValue.IsGamePlaying &&  GameControl.IsOnPlayer == true) {
			StaticValue.IsPlayingMission4 = true;
			StaticValue.PlayMode = 4;			
			
			if (GameControl.IsEndStage  == false) {
				StaticValue.PlayTimer = StaticValue.PlayTimer + Time.deltaTime;
				
				if((1 < StaticValue.PlayTimer)	&& (StaticValue.PlayTimer < 2)) {
					HelpTag.gameObject.transform.position =  new Vector3 (0.15f, 0.075f, 1);
				}

				
				// After 2 s of PlayTimer, the first frame that finds a banner texture clears it
				// and starts the tutorial music if playBGM is on; every later frame goes on to the
				// waves.
				if (2 < StaticValue.PlayTimer) {
					WaitSec 	=+ Time.deltaTime;
					if (GUI_TankSelect.texture!=null) {
						GUI_TankSelect.texture = null;
						
						
						if (GameControl.playBGM	== true) Sound_Manager.BGMPlay(Tutorial_BGM);
					}
					
					else {
						
						if (IsSatMons == false) {
							PlaySec = PlaySec + Time.deltaTime;

							
							// Checked every frame: while the first lightning carrier is closed,
							// CaptainLife is forced to 3 unless it is 0, firing is turned off, and
							// carrier 1 is hidden and stops colliding.
							if (LightnScp1.IsLightnOpen == false) {
								if (GameControl.CaptainLife != 0)	GameControl.CaptainLife 			= 3;
								
								StaticValue.IsFireActive	= false;
								LightnTrans1.renderer.enabled = false;								
								LightnTrans1.collider.enabled = false;
							}

							
							
							// Each wave lasts 10 s of PlaySec. Once PlaySec passes 2 s, monster
							// MonAIndex spawns at speed 3 and the lightning carriers are cleared;
							// at 10 s it is deactivated, PlaySec and the flag are reset and the
							// index moves on. With four entries the Next button appears about 40 s
							// after the banner clears.
							if (MonAIndex < MonAScp.Length) {
								if (PlaySec < 10.0f) {
									if (StaticValue.Mission4Mon_CreateOncebool == false) {
										if (PlaySec > 2.0f) {
											
											MonAScp[MonAIndex].Speed = 3.0f;											
											MonATrans[MonAIndex].gameObject.SetActiveRecursively(true);
											
											
											StaticValue.Mission4Mon_CreateOncebool = true;
											
											LightnCarrier_Tutor.CurrentLightn	= 0;
											
											MonsterShoot_Tutor.IsMissile		= false;
											
											LightnScp1.IsLightnOpen	= false;
											LightnTrans1.collider.enabled 		= false;
											LightnTrans1.renderer.enabled 		= false;
											
											LightnScp1.ClearLightn();
											LightnScp2.ClearLightn();
											LightnScp3.ClearLightn();
											LightnScp4.ClearLightn();								
										}	
									}
								} else {
									PlaySec = 0.0f;
									StaticValue.Mission4Mon_CreateOncebool = false;
									
									MonATrans[MonAIndex].gameObject.SetActiveRecursively(false);
									MonAIndex = MonAIndex + 1;
								}
							}
							// After the last wave the Next button shows.
							else if (TouchEnterIndex == 0) NextButton.enabled = true;
						}
						
						
						else {
							PlaySec = PlaySec + Time.deltaTime;
							
							// Satellites: a pair spawns once PlaySec passes 2 s; the frame after,
							// the count starts over for the next pair.
							if (StaticValue.Mission4Mon_CreateOncebool == false) {
								if (PlaySec > 2.0f) {
									StaticValue.Mission4Mon_CreateOncebool = true;
									
									
									
									// Each satellite gets its own random x between -2.2 and 2.2 at
									// height 1; both move at speed 2.7 with SpdModu values of
									// opposite sign.
									SatLitTrans1.position  = new Vector3(Random.Range(-2.2f, 2.2f), 1.0f, 0);
									SatLitTrans2.position  = new Vector3(Random.Range(-2.2f, 2.2f), 1.0f, 0);									
								
									
								
									MySatLitScp1.Speed		= 2.7f;									
									MySatLitScp1.SpdModu	= 10.0f;
									SatLitTrans1.renderer.enabled = true;
									
									
									MySatLitScp2.Speed		= 2.7f;									
									MySatLitScp2.SpdModu	= -10.0f;									
									SatLitTrans2.renderer.enabled = true;
								}
							} else {
								PlaySec = 0.0f;
								StaticValue.Mission4Mon_CreateOncebool 	= false;
							}
						}
					}
				}
			}
		}
	}
	
	void  OnDisable () {
	}
}
