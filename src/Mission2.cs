/*
 * Runs the second tutorial stage: it resets shared game state, sends a wave of eight tutorial
 * monsters after a two-second delay, and hands control to Mission3 once that wave is done. Start
 * calls SetObject at once, so its resets are in place before any Update sees IsOnPlayer. The
 * coroutine then waits 2 s, turns the player on and fills the static MonAScpTutor array. Update
 * stays idle until StaticValue.IsGamePlaying and GameControl.IsOnPlayer both hold; it then counts
 * play time, compares the static MissionCount with the array length and waits for the Next button.
 * Most of the state it touches lives in static fields of other classes such as GameControl and
 * StaticValue.
 */
using UnityEngine;
using System.Collections;


public class Mission2: MonoBehaviour {

	public GUITexture HelpTag;
	public Texture MissionTag2;
	public GUITexture Notice;
	public Transform RightPad;
	public Transform RightPadCircle;
		
	public Transform FireStance1;
	public Transform FireStance2;
	public Transform FireStance3;	
	public GUITexture NormalSwitch;
	public GUITexture FireStanceG1;
	public GUITexture FireStanceG2;
	public GUITexture FireStanceG3;
	
	public Texture Shoot_Cross_On, Shoot_Down_On, Shoot_Front_On;
	public Texture Shoot_Cross, Shoot_Down, Shoot_Front;
		
	public Transform BtnBlackholeBomb;
	public Transform BtnStormBomb;
	
	public Transform CaptainTransform;
	string AminmationRun;
	
	public MonsterAlife_Tutor MonsterAS1;
	public MonsterAlife_Tutor MonsterAS2;
	public MonsterAlife_Tutor MonsterAS3;
	public MonsterAlife_Tutor MonsterAS4;
	public MonsterAlife_Tutor MonsterAS5;
	public MonsterAlife_Tutor MonsterAS6;
	public MonsterAlife_Tutor MonsterAS7;
	public MonsterAlife_Tutor MonsterAS8;
	/// <summary>
	/// Static, so other components can reach the wave. It stays null until Start's delay ends, and
	/// Update reads it only once IsOnPlayer is true, which this class sets in the same step that
	/// fills it.
	/// </summary>
	public static MonsterAlife_Tutor[] MonAScpTutor= null;
	public Transform MonsterA1, MonsterA2, MonsterA3, MonsterA4, MonsterA5;
	public Transform MonsterA6, MonsterA7, MonsterA8;
	
	public Mission2 MyScript;
	public Mission3 NextScript;
	
	/// <summary>
	/// Compared in Update with the wave size; SetObject zeroes it and nothing in this class raises
	/// it.
	/// </summary>
	public static int MissionCount;
	public GUITexture Countdown2;
	public GUITexture Countdown1;
	public static GUITexture NextButton;
	public Transform NextButtonTransform;
	public Texture help_next, help_next_down;	
	
	public Transform BBombTransform;
	public BlackholeBomb BBombScript;
	public Explosion_Blackhole BBombExplosion;
	
	/// <summary>
	/// Latch for the Next button: once set to 1 it is never cleared here, so the hand-over to
	/// Mission3 runs at most once per instance.
	/// </summary>
	int TouchEnterIndex;
	int TouchExitIndex;
	int tcount;
	Touch touch;	
	bool IsStart = false;
	
	public static int MissionIndex;
	public Transform[] LandBombTrans;
	public LeftJoystickControl LeftControlScript;
	public BlackholeBomb BHBScript;
	public Animation CaptainAnimation;
	string currentClip;

	public static bool ThisMisOn = false;
	public int NearIndex;
	
	
	/// <summary>
	/// Sets the stage up, then switches the player on once the countdown has walked in, and sends
	/// the wave of tutorial monsters after him.
	/// </summary>
	IEnumerator Start () {
		GameManager.MyGameStage = GameStage.Mission2;
		// NextButton is static, so this lookup sets the button that every reader of
		// Mission2.NextButton sees.
		NextButton = NextButtonTransform.gameObject.GetComponent<GUITexture>();
		SetObject();
		// Unity runs an IEnumerator Start as a coroutine, so this wait does not block other
		// components; SetObject has already set IsOnPlayer false, which keeps Update idle for
		// these 2 s.
		yield return new WaitForSeconds(2);
		GameControl.IsOnPlayer = true;
		// The wave is built and switched on only after the delay, in the same step that turns the
		// player on.
		MonAScpTutor = new MonsterAlife_Tutor[] { MonsterAS1, MonsterAS2, MonsterAS3, MonsterAS4, MonsterAS5, MonsterAS6, MonsterAS7, MonsterAS8 };
		foreach (MonsterAlife_Tutor mon in MonAScpTutor) mon.gameObject.SetActive(true);
	}
	
	void OnEnable() {
		
		// Run_Normal is frozen at speed 0, then every animation state is walked once per clip and
		// each listed name is played; Play in its default mode stops other clips on the same
		// layer, so the clip played last in the walk is the one left running.
		CaptainAnimation.CrossFade ("Run_Normal", 0.2f);
		CaptainAnimation ["Run_Normal"].speed = 0.0f;
		
		int i=0;
		while( i <CaptainAnimation.GetClipCount()) {
			CaptainAnimation[CaptainAnimation.clip.name].speed = 0.0f;
			foreach (AnimationState state in CaptainAnimation) {
				if (state.clip.name == "Idle_Stance01") {
					CaptainAnimation.Play("Idle_Stance01");
				}	else
				if (state.clip.name == "Collect_Life") {
					CaptainAnimation.Play("Collect_Life");
				}	else
				if (state.clip.name == "JustHit") {
					// Only JustHit, TimeOut and TimeOut02 are stored in currentClip, and a later match
					// overwrites an earlier one.
					if (state.clip.name == "JustHit")	currentClip = "JustHit";
					CaptainAnimation.Play("JustHit");
				}	else
				if (state.clip.name == "TimeOut") {
					if (state.clip.name == "TimeOut" )	currentClip = "TimeOut";
					CaptainAnimation.Play("TimeOut");
				}	else
				if (state.clip.name == "TimeOut02") {
					if (state.clip.name == "TimeOut02" )	currentClip = "TimeOut02";
					CaptainAnimation.Play("TimeOut02"); 
				}	else
				if (state.clip.name == "Jump_Idle") {
					CaptainAnimation.Play("Jump_Idle");
				}	else
				if (state.clip.name == "Attack_Eletric") {
					CaptainAnimation.Play("Attack_Eletric");
				}	else
				if (state.clip.name == "Defense") {
					CaptainAnimation.Play("Defense");
				} else 
				if (state.clip.name == "Die_Normal") {
					CaptainAnimation.Play("Die_Normal");
				}else
				if (state.clip.name == "Die_Fire") {
					CaptainAnimation.Play("Die_Fire");
				}else
				if (state.clip.name == "Die_Combat") {
					CaptainAnimation.Play("Die_Combat");
				}else
				if (state.clip.name == "Die_Blackhole") {
					CaptainAnimation.Play("Die_Blackhole");
				}else
				if (state.clip.name == "Attack_Tutor") {
					CaptainAnimation.Play("Attack_Tutor");
				}else
				if (state.clip.name == "Run_Fire") {
					CaptainAnimation.Play("Run_Fire");
				}else
				if (state.clip.name == "Run_Combat") {
					CaptainAnimation.Play("Run_Combat");
				}
			}
			i= i+ 1;
		}
	}
	
	public void  SetObject(){
		Debug.Log ("Mission2 SetObject ");	
		GameControl.MissionTag	= MissionTag2;
		Options.GameMode = 2;

		// CallNextMission overrides the default mode 2: a value of 2 gives mode 4, a value of 3
		// gives mode 3, and any other value keeps 2. It is reset to -1 just below, so the override
		// applies to one stage start only.
		if (GameControl.CallNextMission == 2)	Options.GameMode = 4;
		
		if (GameControl.CallNextMission == 3)  Options.GameMode = 3;
			
		ThemeManagerScript.StageInit(BackGroundManagerScript.SkyLandIndex);
		GameControl.CallNextMission = -1;
		
		Sound_Manager.BGMPlay(ThemeManagerScript.BgmNum);
		
		HelpTag.texture = MissionTag2;		
		GameControl.noticeNo = 2;
		GameControl.noticecount = 0;
		// The notice uses list entry 2, matching noticeNo, and sits at viewport x 0.5, y 0.25,
		// since GUITexture positions are in viewport space.
		Notice.texture =  GameControl.noticelist[2];
		Mission2.MissionCount = 0;
		Notice.transform.position =  new Vector3 (0.5f, 0.25f, 1);

		SkillBomb_Counter.Blackhole_count = 3;
		GameControl.CaptainLife = 5;
		GameControl.TimeScore = 0;
		
		

		SkillButton_control.Blackhole_Index = 0;



		UIMaker.UIReset();
		
		StaticValue.LandBombTrans	= LandBombTrans;
		Landbomb_monchecker.SetLandBombTrans();
					
		BBombExplosion.enabled = false;
		BBombScript.enabled = false;		
		// The black-hole bomb is parked far off-screen at (50000, 50000) with both of its scripts
		// off.
		BBombTransform.transform.position = new Vector3 (50000, 50000, 0);

		AudioListener.volume = 1.0f;
		GameControl.IsOnPlayer = false;
		GameControl.IsEndStage  = false;
		
		StaticValue.CheckSlideTime = 0;
		StaticValue.IsSlideSuccess = false;
		TouchControl.IsControl = true;
		
		// The spawn and playing flags of every tutorial stage are cleared, not only Mission2's, so
		// values left by another stage do not carry over.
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
		
		NormalSwitch.texture		= Shoot_Cross_On;
		FireStanceG1.texture		= Shoot_Cross;
		FireStanceG2.texture		= Shoot_Down;
		FireStanceG3.texture		= Shoot_Front;
			
		GameControl.IsOnPlayer 		= false;
		GameControl.IsOnPlayerStop 	= false;
		
		StaticValue.MissionIndex		= 2;		
		StaticValue.PlayTimer = 0.0f;
		
		iTween.WalkFrom(Countdown1.gameObject, new Vector3(0.45f, 0.2f, -1.0f), 0.5f, 1.0f);
		iTween.WalkFrom(Countdown2.gameObject, new Vector3(-0.45f, 0.5f, -1.0f), 0.5f, 1.0f);
	
		// The two countdown graphics show the huge 3 and 2; Update clears both textures as soon as
		// play begins.
		Countdown2.texture			= GameControl.CountDown3Huge;
		Countdown1.texture			= GameControl.CountDown2Huge;
		
		StaticValue.IsPlayingMission1 = false;
		UI_Parent.CrystalSlot[0]	= 0;
		UI_Parent.CrystalSlot[1]	= 0;
		UI_Parent.CrystalSlot[2]	= 0;
		UI_Parent.CrystalSlot[3]	= 0;
	}


	
	void  Update () {		
		if (StaticValue.IsGamePlaying &&  GameControl.IsOnPlayer == true) {
			StaticValue.IsPlayingMission2 = true;
			StaticValue.PlayMode = 2;
			ThisMisOn = true;
			
			Countdown2.texture = null;
			Countdown1.texture = null;
			
			
			if (GameControl.IsEndStage  == false) {
				// PlayTimer advances only while the stage has not ended; between 1 s and 2 s the
				// help tag is moved into view at viewport (0.15, 0.075) every frame.
				StaticValue.PlayTimer = StaticValue.PlayTimer + Time.deltaTime;
				if((1 < StaticValue.PlayTimer)	&& (StaticValue.PlayTimer < 2)) {
					HelpTag.gameObject.transform.position =  new Vector3 (0.15f, 0.075f, 1);
				}
			}
			
			// Once every monster of the wave has recycled the stage ends, and a touch on the Next
			// button hands over to Mission3.
			if (MissionCount >= MonAScpTutor.Length) {
				GameControl.IsEndStage = true;
				NextButton.enabled = true;
			}
			// TPScript.Pressed is only asked while the button is enabled; enabling NextScript and
			// disabling MyScript switch stages, and when MyScript is this component its OnDisable
			// clears ThisMisOn.
			if (TouchEnterIndex == 0 && NextButton.enabled && TPScript.Pressed(NextButton)) {
				TouchEnterIndex = 1;
				Debug.Log ("Mission2 hands over to Mission3");
				NextButton.enabled = false;
				NextScript.enabled = true;
				MyScript.enabled = false;
			}
		}
	}
	
	void  OnDisable () {
		// ThisMisOn is set on every playing Update and cleared only here.
		ThisMisOn = false;
	}

}
