/*
 * Runs the captain's in-game HUD: lives, the energy digit, the tank and bumper gauges, the score,
 * the bomb buttons and the fire-stance buttons. Most widgets are static fields, so other code can
 * call the static setters; each setter looks its GUITexture up by name through
 * GUITextureCount.FindGUIT or GUITextCount2.FindGT. Unity runs OnEnable, which loads the shared
 * textures, before Start, which calls Reset, shows stance 1 and the bomb buttons, then binds the
 * virtual buttons. Each Update refreshes the pause button and routes touches to pause, tank select
 * or the left pad. It then reads the bound buttons to cycle stances, switch to normal fire and
 * throw bombs, and each throw cools its button through the cd field of Root's exdatas.
 */
using UnityEngine;
using System.Collections;

public partial class UI_Captain : TPObject
{	
	
	float MovDuration;
	string[] ScoreSaveString;
	public static bool TouchStart = false;
	public InGame_Options OptionScript;
	/// <summary>
	/// Looked up again at the start of each Update and hit-tested in RouteTouches. MENU shows its
	/// GameObject while held, and a TANKSPEED press toggles it.
	/// </summary>
	public static GUITexture PauseButton;
	public static int Rank = 0 ;

	private bool PauseMenuBool;
	private bool MyFlip;		
	private bool MyPad;

	//TankSelect
	public Transform TankSelectTrn;
	/// <summary>
	/// Its hit test opens the tank select screen. PauseStart and CheckShowTankSelect look it up
	/// again and enable it.
	/// </summary>
	public GUITexture TankSelectGUI;
	/// <summary>
	/// Put on the pause button by both PauseStart and CheckShowTankSelect.
	/// </summary>
	public Texture GUI_btnCallX_down;

	//ShowTankSelect
	public TankSelect TankSelectScp;
	public TankSelect_Tutor TankSelectTutorScp;

	//PlayUI
	public static Transform PlayUI;
	
	//CaptainLife
	public static GUITexture CaptainLife1;
	public static GUITexture CaptainLife2;
	public static GUITexture CaptainLife3;
		
	//CaptainEnergy
	public static GUITexture CaptainEnergyCount;	
	/// <summary>
	/// The ten digit textures 0 to 9, loaded in OnEnable. SetCaptainEnergy picks one by value.
	/// </summary>
	public static Texture EnergyCount_0;
	public static Texture EnergyCount_1;
	public static Texture EnergyCount_2;
	public static Texture EnergyCount_3;
	public static Texture EnergyCount_4;
	public static Texture EnergyCount_5;
	public static Texture EnergyCount_6;
	public static Texture EnergyCount_7;
	public static Texture EnergyCount_8;
	public static Texture EnergyCount_9;

	//TankEnergy
	public static GUITexture LaserEnergy;
	public static GUITexture LaserEnergyFrame;
	public static GUITexture TankEnergy;
	public static GUITexture TankEnergyFrame;
	public static GUITexture ChargeEnergy;
	public static GUITexture ChargeEnergyFrame;
	public static GUITexture BumperEnergy;
	public static GUITexture BumperEnergyFrame;
	public static Texture EnergyFull;
	/// <summary>
	/// Loaded in OnEnable. SetCaptainLife puts it on each life icon that is lit and clears the
	/// others.
	/// </summary>
	public static Texture LifeFull;
	
	//Tank
	public static TankLife TankScript;
	public static SpeedMotorLife SpeedMotorScript;
		
	//ScoreBoard
	public static GUIText ScoreBoard;

	//LvScoreBoard
	public GUITexture btnBlackholeBomb;
	public static GUITexture btnStormBomb;
	/// <summary>
	/// Bound to TANKBLACKHOLE in Start. When it is unset, SetBHBombGUI finds it under the object
	/// name BlackHoleBombGBtn.
	/// </summary>
	public static GUITexture btnBHBomb;
	public static GUITexture btnSMBomb;

	//特殊炸彈冷卻時間
	public static bool BlackholeBombCDBool = false;
	public static bool StormBombCDBool = false;

	//TalkPanel & TalkBubble
	public static int TalkPanelZoomFac = 8;
	public static float TalkPanelUpXFac = 1.5f;
	public static float TalkPanelUpX = 1.5f;
	public static float TalkPanelUpYFac = 1.251f;
	public static float TalkPanelUpY = 1.251f;
	public static GUITexture Talk_BG;
	public static Texture Talk_BG_Bombom;
	public static Texture Talk_BG_Robot;
	/// <summary>
	/// CaptainHelp sets it to 0. SwitchPanelIndex_5 sets it to 5 after its wait, and that ends
	/// TalkPanelAni1 early.
	/// </summary>
	public static int PanelIndex = 0;
	public static GUITexture TalkPanel;
	public static GUITexture TalkPanelUp;
	public static Texture Talk_GameStart1;
	public static Texture Talk_GameStart2;
	public static Texture Talk_GameStart3;
	public static Texture Talk_FirstDrill;
	public static Texture Talk_PEnergy50;
	public static Texture Talk_PEnergy20;
	public static Texture Talk_PEnergy10;
	public static Texture Talk_PEnergy00;
	public static Texture Talk_TankTrans;
	public static Texture Talk_TankStart;
	public static Texture Talk_TankEnd;
	public static Texture Talk_CaptainDead;
	public static Texture Talk_CantCarry;
	public static Texture Talk_ChargeDone;
	public static Texture Talk_LadyBDone;
	
	//TalkPanel Ani.
	public static int ModifyX = 220;
	public static int ModifyY = 50;
	public static int ModifyW = 300;
	public static int ModifyH = 300;
	/// <summary>
	/// Countdown for the talk panel zoom, decremented every 0.01 s of game time by TalkPanelAni1.
	/// </summary>
	public static int ModifyFactor;
	
	//FireStance,NormalSwitch
	public GUITexture FireStance1;
	public GUITexture FireStance2;
	public GUITexture FireStance3;
	public GUITexture NormalSwitch;
	public Texture Shoot_Cross_On;
	public Texture Shoot_Down_On;
	public Texture Shoot_Front_On;	
	public Texture Shoot_Cross;
	public Texture Shoot_Down;
	public Texture Shoot_Front;
	/// <summary>
	/// True only while NORMALFIRE is held in stance 3. Update clears it on NORMALFIRE release and
	/// on a NORMALFIRE press outside stance 3.
	/// </summary>
	private bool StanceBool = false;
	
	//BumperCharge
	public GUITexture BumperCharge;
	public GUITexture BumperChargeCircle;
	
	//SpeedMotorIcon
	public ParticleEmitter SpdMtr_rush;
	public ParticleEmitter SpdMtr_rushcircle;
	public ParticleEmitter SpdMtr_cgemain;
	public ParticleEmitter SpdMtr_cgeflash;
	
	public static Transform GUI_Captain;
	public static Transform GUI_Tank;
	public static Transform GUI_Bumper;
	public static Transform GUI_TalkAndNotice;	
	public static Transform GUI_TalkSelect;	
	public static Texture GUI_btnBlackHole_up0;
	public static Texture GUI_btnBlackHole_up1;
	public static Texture GUI_btnBlackHole_up2;
	public static Texture GUI_btnBlackHole_up3;
	public static Texture GUI_btnGStorm_up0;
	public static Texture GUI_btnGStorm_up1;
	public static Texture GUI_btnGStorm_up2;
	public static Texture GUI_btnGStorm_up3;
	public static Texture GUI_btnGStorm_up4;
	public static Texture GUI_btnGStorm_up5;
	public static Texture GUI_btnGStorm_Auto_down;
	public Texture GUI_btnBlackHole_down;
	public static Texture GUI_btnGStorm_down;	
	public int[] ScoreGateH;
	public static bool[] StageH;
	public static bool[] StageB;
	public static bool[] StageS;
	public static Animation CaptainAnimation;
	public static string CaptainThrow;
	public static string CaptainDiePlanet;
	public static bool SpecialBombThrow = false;
	
	//PlayControls
	public static Transform Controls;	
	public static Transform GUI_Planet;

	//JoyStick
	private static bool enumeratedJoysticks = false;
	public Rect LeftTmpRect;
	public Rect RightTmpRect;
	/// <summary>
	/// -1 means no finger owns the left pad. RouteTouches gives the pad to the first finger that
	/// begins on it, and ResetLeft frees it again on lift.
	/// </summary>
	int LeftlastFingerId = -1;
	int RightlastFingerId = -1;
	public GUITexture LeftGUI;
	/// <summary>
	/// Captured in Reset and written back to LeftGUI.pixelInset when the owning finger lifts.
	/// </summary>
	Rect LeftDefaultRect;
	float LeftPixelInsetX;
	float LeftPixelInsetY;
	public GUITexture LeftGUICircle;
	public static Transform RJSTrans;
	public static Transform RJSCirTrans;
	public GUITexture RightGUI;
	Rect RightDefaultRect;
	float RightPixelInsetX;
	float RightPixelInsetY;
	public GUITexture RightGUICircle;
	
	private bool BlackholeBombBool;
			
	private int tcount;
	/// <summary>
	/// The touch RouteTouches is handling, kept in a field and overwritten for each touch in turn.
	/// </summary>
	Touch touch;
	private int lastFingerId = -1;
	private bool FingerTouch;
	
	private int TouchEnterIndex;
	private int TouchExitIndex;
	
	public GUITexture Countdown2;
	public GUITexture Countdown1;
	//CountDown	

	//Audio
	public AudioClip StanceSwitch;
	public AudioClip CBB_Switch_FS;
	public AudioClip CBB_Switch_DS;
	public AudioClip CBB_Switch_LB;
	public static AudioClip Tank_DownComp;
	
	//Score, GUI scale (reference screen 2048x1536)
	public static int TotalScore;
	/// <summary>
	/// Scale from the 2048x1536 reference screen. At 1024x768 both factors are 0.5. SetPlayUIPos
	/// computes them again because this initializer ran only once, with the screen size at that
	/// time.
	/// </summary>
	public static float GUIFacX = Screen.width / 2048f;
	public static float GUIFacY = Screen.height / 1536f;
	
	//Stance, bombs held, charge and friends
	int ModeIndex;
	/// <summary>
	/// The chosen stance. Each FIRE press cycles it 1, 2, 3, then back to 1.
	/// </summary>
	int AttackMode = 1;
	float ChargeCountdown;
	bool ChargeCountStart;
	bool CSpeedMotorStart;
	public bool deployBlackHoleBomb;
	public bool deployGravityStrom;
	/// <summary>
	/// Reset sets it to 20 and each throw takes one. The button's text shows it after SetBHBombGUI
	/// runs, which BombCoolDown does right after the throw.
	/// </summary>
	public static int GBlackholeBombCount;
	static GUIText GBlackholeBombText;
	public static int GStormBombCount;
	static GUIText GStormBombText;
	bool PickupShipBool;
	bool ShowFriend;
	int SpeedMotorDeg;
	bool TKMisantCarry;
	bool TKMisPickUp;
	
	//The virtual buttons, and the fire stance they switch
	Scripting.Pad __input = new Scripting.Pad();
	/// <summary>
	/// Found once in Start. StanceStop stops its ShootLoop.
	/// </summary>
	RightJoystickControl RightJoystickScp;
	
	/// <summary>
	/// Sets the HUD up (Reset), clears the score and the bomb cooldowns a past game may have left,
	/// shows stance 1 and the bombs held, and binds the virtual buttons to their GUITextures: FIRE
	/// the three stance buttons, NORMALFIRE the normal switch, TANKBLACKHOLE and TANKSPEED the
	/// black-hole and storm bomb buttons. MENU has no button on the touch screen.
	/// </summary>
	void Start()
	{
		// Reset runs first so the GUITextures it finds and the bomb counts it sets are in place
		// before the calls below use them.
		Reset();
		TotalScore = 0;
		SetTotalScore();
		// Clears every bomb's cooldown so no button starts in its cooling state.
		foreach(Root.ExData bomb in Root.Instance.infoManager.exdatas) bomb.cd = 0;
		SwitchAttackTexture(AttackMode);
		// The two bomb GUI calls run before the Bind calls, so btnBHBomb and btnSMBomb have
		// already been looked up by object name when they are bound.
		SetBHBombGUI();
		SetSMBombGUI();
		__input.Bind(Buttons.FIRE, FireStance1, FireStance2, FireStance3);
		__input.Bind(Buttons.NORMALFIRE, NormalSwitch);
		__input.Bind(Buttons.TANKBLACKHOLE, btnBHBomb);
		__input.Bind(Buttons.TANKSPEED, btnSMBomb);
		RightJoystickScp = (RightJoystickControl)FindObjectOfType(typeof(RightJoystickControl));
	}
	
	/// <summary>
	/// The shared HUD textures load by name from Resources/Textures.
	/// </summary>
	void OnEnable()
	{
		LifeFull = Root.Instance.mgr.Load("LifeFull");
		// Indexed by digit for SetCaptainEnergy, so each file name must match its number.
		EnergyCount_0 = Root.Instance.mgr.Load("EnergyCount_0");
		EnergyCount_1 = Root.Instance.mgr.Load("EnergyCount_1");
		EnergyCount_2 = Root.Instance.mgr.Load("EnergyCount_2");
		EnergyCount_3 = Root.Instance.mgr.Load("EnergyCount_3");
		EnergyCount_4 = Root.Instance.mgr.Load("EnergyCount_4");
		EnergyCount_5 = Root.Instance.mgr.Load("EnergyCount_5");
		EnergyCount_6 = Root.Instance.mgr.Load("EnergyCount_6");
		EnergyCount_7 = Root.Instance.mgr.Load("EnergyCount_7");
		EnergyCount_8 = Root.Instance.mgr.Load("EnergyCount_8");
		EnergyCount_9 = Root.Instance.mgr.Load("EnergyCount_9");
	}
	
	/// <summary>
	/// Routes the touches: the pause button pauses, the call button (TankSelect) opens the tank
	/// select screen, and a finger that comes down on the left pad drives GameControlCenter's touch
	/// state until it lifts (DragType 0 down, 1 dragging, 2 released; HOMING while it is off the
	/// pad), when the captain stops. In the tutorial (MissionManager's UI_Captain) the left pad
	/// takes a finger only once MissionManager lets the pads work.
	/// </summary>
	void RouteTouches()
	{
		// Each frame goes through every active touch.
		for(int i = 0; i < Input.touchCount; i++)
		{
			touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began)
			{
				// The checks run in this order, so a touch that begins on the pause button never
				// reaches tank select or the pad. The call button is skipped while tank select is
				// already showing. The pad takes a finger only when no finger owns it yet.
				if(PauseButton && PauseButton.HitTest(touch.position)) PauseStart();
				else if(TankSelectGUI && TankSelectGUI.HitTest(touch.position) && !TankSelect.ShowTankSelect) CheckShowTankSelect();
				else if(LeftlastFingerId == -1 && LeftGUI.HitTest(touch.position)
					&& (MissionManager.MyUI_Captain != this || (!PlayerObject.meventidle && HelpManager.IsCaption1 == false)))
				{
					// Claims the pad for this finger, so later touches cannot take it until
					// ResetLeft.
					LeftlastFingerId = touch.fingerId;
					LeftGUICircle.enabled = true;
					LeftJoystickControl.JoyStickPressed = true;
				}
			}
			// Touches from other fingers stop here. The owning finger goes on, including in the
			// frame it began, because its id was just stored.
			if(touch.fingerId != LeftlastFingerId) continue;
			GameControlCenter.absolutePosX = touch.position.x;
			GameControlCenter.absolutePosY = touch.position.y;
			// The touch counts as joystick input inside the pad. Once the finger slides off the
			// pad, it becomes HOMING toward the absolute position written above.
			GameControlCenter.MyTouchType = LeftGUI.HitTest(touch.position) ? GameControlCenter.enumTouch.JOYSTICK : GameControlCenter.enumTouch.HOMING;
			// A Stationary or Canceled phase matches none of these branches, so DragType keeps its
			// last value.
			if(touch.phase == TouchPhase.Began) GameControlCenter.DragType = 0;
			else if(touch.phase == TouchPhase.Moved) GameControlCenter.DragType = 1;
			else if(touch.phase == TouchPhase.Ended)
			{
				GameControlCenter.DragType = 2;
				// Puts the pad back where Reset saw it, hides the circle and lets the captain
				// coast to a stop before the pad is freed.
				LeftGUI.pixelInset = LeftDefaultRect;
				LeftGUICircle.enabled = false;
				LeftJoystickControl.JoyStickPressed = false;
				StartCoroutine(LeftJoystickControl.StopMove());
				ResetLeft();
			}
		}
	}
	
	/// <summary>
	/// The stance chosen with FIRE becomes the fire stance of the captain's right pad.
	/// </summary>
	void MainShootMode(int mode)
	{
		// Update reaches this through SendMessage. TempMode gets the stance too.
		RightJoystickControl.AttackMode = mode;
		RightJoystickControl.TempMode = mode;
	}
	
	/// <summary>
	/// NORMALFIRE pressed: the right pad leaves its stance (AttackMode 0) for normal fire.
	/// </summary>
	void Stance0()
	{
		RightJoystickControl.AttackMode = 0;
	}
	
	/// <summary>
	/// NORMALFIRE released: the right pad is back in the chosen stance.
	/// </summary>
	void Stance1()
	{
		// Only a pad left in normal fire (0) gets the stance back. A stance that MainShootMode set
		// while NORMALFIRE was held is kept.
		if(RightJoystickControl.AttackMode == 0) RightJoystickControl.AttackMode = AttackMode;
	}
	
	/// <summary>
	/// NORMALFIRE released: the stance's shot loop stops.
	/// </summary>
	void StanceStop()
	{
		// Sent on NORMALFIRE release. It needs RightJoystickScp from Start.
		RightJoystickScp.ShootLoop.Stop();
	}
	
	/// <summary>
	/// NORMALFIRE outside stance 3 throws a black-hole bomb when one is held.
	/// </summary>
	void BlackHoleBomb()
	{
		OnBlackholeBombButton();
	}
	
	/// <summary>
	/// The black-hole bomb button: fires one while bombs are held and the button is not cooling.
	/// </summary>
	void OnBlackholeBombButton()
	{
		// Index 0 of exdatas is the black-hole bomb, both here and in SetBHBombGUI. A cd above
		// zero means the button is still cooling.
		if(GBlackholeBombCount > 0 && Root.Instance.infoManager.exdatas[0].cd <= 0) StartCoroutine(ThrowBlackholeBomb());
	}
	
	/// <summary>
	/// The storm bomb button: fires one while bombs are held and the button is not cooling.
	/// </summary>
	void OnStormBombButton()
	{
		if(GStormBombCount > 0 && Root.Instance.infoManager.exdatas[1].cd <= 0) StartCoroutine(ThrowStormBomb());
	}
	
	/// <summary>
	/// The count drops and the bomb fires first. BombCoolDown then sets cd in the same frame,
	/// before its first yield, so a press in the next frame already finds the button cooling.
	/// </summary>
	IEnumerator ThrowBlackholeBomb()
	{
		GBlackholeBombCount--;
		BulletManager.FireBlackholeBomb();
		yield return StartCoroutine(BombCoolDown(0));
	}
	
	IEnumerator ThrowStormBomb()
	{
		GStormBombCount--;
		BulletManager.FireStormBomb();
		yield return StartCoroutine(BombCoolDown(1));
	}
	
	/// <summary>
	/// Bomb i's button shows its cooling icon for ConstMgr.BombCoolDown seconds of game time.
	/// </summary>
	IEnumerator BombCoolDown(int i)
	{
		// cd works as a flag here. It is not counted down, only set, then cleared after the wait.
		Root.Instance.infoManager.exdatas[i].cd = ConstMgr.BombCoolDown;
		// Both buttons are refreshed, so the bomb count texts update together with the icons.
		SetBHBombGUI();
		SetSMBombGUI();
		// WaitForSeconds runs on scaled time. A cooldown of 6 game seconds lasts 10 real seconds
		// in stance 3 (timeScale 0.6), and it does not pass at all while the game is paused at
		// timeScale 0.
		yield return new WaitForSeconds(ConstMgr.BombCoolDown);
		Root.Instance.infoManager.exdatas[i].cd = 0;
		SetBHBombGUI();
		SetSMBombGUI();
	}
	
	/// <summary>
	/// Scales the play UI to the screen, then a frame later, once every lookup is done, sets the
	/// tank and bumper gauges full.
	/// </summary>
	IEnumerator SetPlayUIPos()
	{
		// The factors are recomputed here so the gauge rects below fit the current screen.
		GUIFacX = Screen.width / 2048f;
		GUIFacY = Screen.height / 1536f;
		// Waits one frame before the gauge lookups.
		yield return null;
		SetTankEnergy();
		SetBumperEnergy();
		ResetTankEnergy();
		ResetBumperEnergy();
	}
	
	/// <summary>
	/// Logs a transform's position with a label when asked to.
	/// </summary>
	void OnScreenLog(string label, Transform target, bool show)
	{
		// Update calls this with show false, so it logs nothing there.
		if(show) Debug.Log(label + " " + target.position);
	}
	
	/// <summary>
	/// The captain's help bubble, run by this UI_Captain whoever asks for it (a taken lightning
	/// carrier goes away before the bubble closes).
	/// </summary>
	public IEnumerator CaptainHelpInit()
	{
		// The help bubble runs as a coroutine on this object, so it keeps going even after the
		// caller's own coroutine is gone.
		StartCoroutine(CaptainHelp());
		yield break;
	}

	/// <summary>
	/// The talk panel zooms in (TalkPanelAni1) and closes after 3 s, when the panel index reaches 5.
	/// </summary>
	IEnumerator CaptainHelp()
	{
		TalkPanel = GUITextureCount.FindGUIT(TalkPanel, "TalkPanel");
		PanelIndex = 0;
		// Sets the zoom countdown to 8 steps. TalkPanelAni1 then runs alongside the 3 s wait.
		ModifyFactor = TalkPanelZoomFac;
		TalkPanel.enabled = true;
		StartCoroutine(TalkPanelAni1());
		// The panel stays enabled for 3 s of game time. At timeScale 0 it never closes.
		yield return StartCoroutine(SwitchPanelIndex_5(3));
		TalkPanel.enabled = false;
	}

	IEnumerator SwitchPanelIndex_5 (int waitTime)
    {	
		yield return new WaitForSeconds(waitTime);
		PanelIndex = 5;
	}	
	
	IEnumerator TalkPanelAni1()
    {
		// Each step waits at least 0.01 s and at least one frame, so 8 steps take about 8 frames
		// at 60 fps.
		while (ModifyFactor>0)
        {
			ModifyFactor--;
			if(PanelIndex == 5){yield break;}
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	/// <summary>
	/// Values 1 to 3 light that many life icons and clear the rest, and 4 looks the same as 3. Any
	/// other value, 0 included, leaves the icons as they were.
	/// </summary>
	public static void SetCaptainLife(int CaptainLife){
		if(CaptainLife == 1){
			CaptainLife1 = GUITextureCount.FindGUIT(CaptainLife1,"CaptainLife1");
			CaptainLife1.texture = LifeFull;
			CaptainLife2 = GUITextureCount.FindGUIT(CaptainLife2,"CaptainLife2");
			CaptainLife2.texture = null;
			CaptainLife3 = GUITextureCount.FindGUIT(CaptainLife3,"CaptainLife3");
			CaptainLife3.texture = null;
		}
		else if(CaptainLife == 2){
			CaptainLife1 = GUITextureCount.FindGUIT(CaptainLife1,"CaptainLife1");
			CaptainLife1.texture = LifeFull;
			CaptainLife2 = GUITextureCount.FindGUIT(CaptainLife2,"CaptainLife2");
			CaptainLife2.texture = LifeFull;
			CaptainLife3 = GUITextureCount.FindGUIT(CaptainLife3,"CaptainLife3");
			CaptainLife3.texture = null;		
		}
		else if(CaptainLife == 3){
			CaptainLife1 = GUITextureCount.FindGUIT(CaptainLife1,"CaptainLife1");
			CaptainLife1.texture = LifeFull;
			CaptainLife2 = GUITextureCount.FindGUIT(CaptainLife2,"CaptainLife2");
			CaptainLife2.texture = LifeFull;
			CaptainLife3 = GUITextureCount.FindGUIT(CaptainLife3,"CaptainLife3");
			CaptainLife3.texture = LifeFull;
		}
		else if(CaptainLife == 4){
			CaptainLife1 = GUITextureCount.FindGUIT(CaptainLife1,"CaptainLife1");
			CaptainLife1.texture = LifeFull;
			CaptainLife2 = GUITextureCount.FindGUIT(CaptainLife2,"CaptainLife2");
			CaptainLife2.texture = LifeFull;
			CaptainLife3 = GUITextureCount.FindGUIT(CaptainLife3,"CaptainLife3");
			CaptainLife3.texture = LifeFull;		
		}
	}
	
	/// <summary>
	/// Only values 0 to 9 change the texture. A value of 10 or more, or a negative one, keeps the
	/// digit already shown.
	/// </summary>
	public static void SetCaptainEnergy(int CaptainEnergy){
		CaptainEnergyCount = GUITextureCount.FindGUIT(CaptainEnergyCount,"CaptainEnergyCount");
		if(CaptainEnergy == 0){
			CaptainEnergyCount.texture = EnergyCount_0;
		}
		else if(CaptainEnergy == 1){
			CaptainEnergyCount.texture = EnergyCount_1;
		}
		else if(CaptainEnergy == 2){
			CaptainEnergyCount.texture = EnergyCount_2;
		}
		else if(CaptainEnergy == 3){
			CaptainEnergyCount.texture = EnergyCount_3;
		}
		else if(CaptainEnergy == 4){
			CaptainEnergyCount.texture = EnergyCount_4;
		}
		else if(CaptainEnergy == 5){
			CaptainEnergyCount.texture = EnergyCount_5;
		}
		else if(CaptainEnergy == 6){
			CaptainEnergyCount.texture = EnergyCount_6;
		}
		else if(CaptainEnergy == 7){
			CaptainEnergyCount.texture = EnergyCount_7;
		}
		else if(CaptainEnergy == 8){
			CaptainEnergyCount.texture = EnergyCount_8;
		}
		else if(CaptainEnergy == 9){
			CaptainEnergyCount.texture = EnergyCount_9;
		}
	}
	
	/// <summary>
	/// Destroy is called on the GUITexture components, not their GameObjects, so the objects stay
	/// in the scene without the textures.
	/// </summary>
	public static void SetEndUI(){
		Destroy(LaserEnergy);
		Destroy(TankEnergy);
		Destroy(LaserEnergyFrame);
		Destroy(TankEnergyFrame);
		Destroy(ChargeEnergy);
		Destroy(ChargeEnergyFrame);
		Destroy(BumperEnergy);
		Destroy(BumperEnergyFrame);
		Destroy(CaptainLife1);
		Destroy(CaptainLife2);
		Destroy(CaptainLife3);
		Destroy(CaptainEnergyCount);
		Destroy(btnBHBomb);
		Destroy(btnSMBomb);
	}
	
	public static void SetLaserEnergy(){
		LaserEnergy = GUITextureCount.FindGUIT(LaserEnergy,"LaserEnergy");
	}

	public static void SetTankEnergy(){
		TankEnergy = GUITextureCount.FindGUIT(TankEnergy,"TankEnergy");
	}	
	
	public static void SetChargeEnergy(){
		ChargeEnergy = GUITextureCount.FindGUIT(ChargeEnergy,"ChargeEnergy");
	}
	
	public static void SetBumperEnergy(){
		BumperEnergy = GUITextureCount.FindGUIT(BumperEnergy,"BumperEnergy");
	}
	
	/// <summary>
	/// Works in reference pixels times the scale. At 1024x768 the rect is (-218, -105, 320, 540).
	/// It does nothing while the gauge has not been found.
	/// </summary>
	public static void ResetTankEnergy(){
		if(TankEnergy){
			TankEnergy.pixelInset = new Rect(-436*GUIFacX,-210*GUIFacY,(640)*GUIFacX,(1080)*GUIFacY);
		}
	}
	
	public static void ResetBumperEnergy(){
		if(BumperEnergy){
			BumperEnergy.pixelInset =  new Rect(-436*GUIFacX,-210*GUIFacY,(640)*GUIFacX,(1080)*GUIFacY);
		}
	}
	
	public static void SetTotalScore(){
		ScoreBoard = GUITextCount2.FindGT(ScoreBoard,"ScoreBoard");
		// Shows the static TotalScore as plain digits.
		ScoreBoard.text = System.Convert.ToString(TotalScore);
	}

	public static void SetBHBombGUI()
	{
		if(GBlackholeBombText) GBlackholeBombText.text = "" + GBlackholeBombCount;
		// Looked up by the object name BlackHoleBombGBtn, which is not the BlackHoleBomb name that
		// Reset uses for btnBlackholeBomb.
		if(!btnBHBomb) {
			GameObject button = GameObject.Find("BlackHoleBombGBtn");
			if(button){
				btnBHBomb = button.guiTexture;
			}
		}
		if(btnBHBomb){
			// The icon from exdatas is set first. While cd is above zero, the cooling icon
			// replaces it.
			btnBHBomb.texture = Root.Instance.infoManager.exdatas[0].icon;
			if(Root.Instance.infoManager.exdatas[0].cd>0) {
				btnBHBomb.texture = Root.Instance.mgr.Load("icon_skill_bh_bd");
			}
		}
	}
	
	public static void SetSMBombGUI()
	{
		if(GStormBombText) GStormBombText.text = "" + GStormBombCount;
		if(!btnSMBomb) {
			GameObject button = GameObject.Find("GravityStormGBtn");
			if(button)
			{
				btnSMBomb = button.guiTexture;
			}
		}
		// Touches exdatas[1] only when at least two bomb entries exist. Otherwise the storm button
		// keeps its texture.
		if(btnSMBomb && Root.Instance.infoManager.exdatas.Length>1)
		{
			btnSMBomb.texture = Root.Instance.infoManager.exdatas[1].icon;
			if(Root.Instance.infoManager.exdatas[1].cd>0) {
				btnSMBomb.texture = Root.Instance.mgr.Load("icon_skill_sm_bd");
			}
		}
	}
	
	void PauseStart(){
		// At timeScale 0, game-time waits such as bomb cooldowns and the talk panel freeze.
		// Setting the volume to 0 mutes all audio. Resuming is done outside this method.
		Time.timeScale = 0;
		PauseButton.texture = GUI_btnCallX_down;
		
		//Turn Off Audio
		AudioListener.volume=0;
		
		TankSelectTrn.transform.parent.gameObject.SetActive(true);
		TankSelectGUI = GUITextureCount.FindGUIT(TankSelectGUI,"TankSelect");
		if(TankSelectGUI){
			TankSelectGUI.enabled = true;
		}	
		
		OptionScript.OptionUI.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Lights only the chosen stance and dims the other two. A mode other than 1 to 3 changes no
	/// texture.
	/// </summary>
	void SwitchAttackTexture(int AttackMode){
		FireStance1 = GUITextureCount.FindGUIT(FireStance1,"CaptainSwitch1");
		FireStance2 = GUITextureCount.FindGUIT(FireStance2,"CaptainSwitch2");
		FireStance3 = GUITextureCount.FindGUIT(FireStance3,"CaptainSwitch3");
		NormalSwitch = GUITextureCount.FindGUIT(NormalSwitch,"NormalSwitch");		
		if(AttackMode == 1){
			FireStance1.texture = Shoot_Cross_On;
			FireStance2.texture = Shoot_Down;
			FireStance3.texture = Shoot_Front;
		}
		else if(AttackMode == 2){
			FireStance1.texture = Shoot_Cross;
			FireStance2.texture = Shoot_Down_On;
			FireStance3.texture = Shoot_Front;
		}
		else if(AttackMode == 3){
			FireStance1.texture = Shoot_Cross;
			FireStance2.texture = Shoot_Down;
			FireStance3.texture = Shoot_Front_On;
		}
	}
	
	void Update(){
		OnScreenLog("GUI Pos. (Cap)", GUI_Captain, false);

		// Looked up before RouteTouches, which hit-tests it.
		PauseButton = GUITextureCount.FindGUIT(PauseButton, "PauseButton");
		RouteTouches();
				
		switch(ModeIndex)
		{
			case 1:
				FireStance1 = GUITextureCount.FindGUIT(FireStance1,"CaptainSwitch1");
				FireStance2 = GUITextureCount.FindGUIT(FireStance2,"CaptainSwitch2");
				FireStance3 = GUITextureCount.FindGUIT(FireStance3,"CaptainSwitch3");
				NormalSwitch = GUITextureCount.FindGUIT(NormalSwitch,"NormalSwitch");
				// Cycles 1 to 2 to 3 to 1. Leaving stance 3 sets full speed again before the new
				// stance is shown and sent to the pad.
				if(Scripting.Input.GetButtonDown(__input, Buttons.FIRE)) 
				{				
					switch(AttackMode)
					{
						case 1:
							AttackMode = 2;
							break;
						case 2:
							AttackMode = 3;
							break;
						case 3:
							AttackMode = 1;
							Time.timeScale = 1;
							break;
					}
					SwitchAttackTexture(AttackMode);			
					// SendMessage reaches MainShootMode on every component of this GameObject,
					// this one included.
					SendMessage("MainShootMode",AttackMode,SendMessageOptions.DontRequireReceiver);
					if(AttackMode == 3){
						// Stance 3 slows the whole game to 0.6 speed. Leaving it, or a NORMALFIRE
						// press while in it, restores 1.
						Time.timeScale = 0.6f;
					}
					// StanceBool is set only by a NORMALFIRE press in stance 3. It makes a stance
					// switch made while NORMALFIRE is still held send Stance1 again.
					if(StanceBool){
						SendMessage("Stance1",SendMessageOptions.DontRequireReceiver);
					}
				}				
				
	   			// In stance 3, a NORMALFIRE press brings back full speed. In the other stances it
	   			// also throws a black-hole bomb, if one is held and not cooling. Either way
	   			// Stance0 then puts the pad into normal fire.
	   			if(Scripting.Input.GetButtonDown(__input, Buttons.NORMALFIRE)) 
				{
					if(AttackMode == 3){
						Time.timeScale = 1;
						StanceBool = true;
					}
					else {
						StanceBool = false;
						SendMessage("BlackHoleBomb",SendMessageOptions.DontRequireReceiver);
					}
					SendMessage("Stance0",SendMessageOptions.DontRequireReceiver);
				}
				else if(Scripting.Input.GetButtonUp(__input, Buttons.NORMALFIRE)) {
					StanceBool = false;
					SendMessage("Stance1",SendMessageOptions.DontRequireReceiver);
				}		
				
				if(Scripting.Input.GetButtonUp(__input, Buttons.NORMALFIRE))
				{
					SendMessage("StanceStop",SendMessageOptions.DontRequireReceiver);
				}

				break;
		}
		
		// The bomb buttons are read outside the ModeIndex switch, so they work in any mode.
		if(Scripting.Input.GetButtonDown(__input, Buttons.TANKBLACKHOLE)) 
		{
			OnBlackholeBombButton();
		}			
			
		if(Scripting.Input.GetButtonDown(__input, Buttons.TANKSPEED)) 
		{
			OnStormBombButton();
		}
		
		if(PauseButton) {
			GameObject pauseObj = PauseButton.gameObject;
			// While held, MENU shows the pause button's object. On release it hides it.
			if(Scripting.Input.GetButtonDown(__input, Buttons.MENU)) 
			{
				pauseObj.SetActive(true);
			}		
			else if(Scripting.Input.GetButtonUp(__input, Buttons.MENU)) 
			{
				pauseObj.SetActive(false);
			}
			bool active = pauseObj.activeSelf;
			// TANKSPEED also calls OnStormBombButton above, so one press both throws a storm bomb and
			// toggles the pause button.
			if(Scripting.Input.GetButtonDown(__input, Buttons.TANKSPEED)) 
			{
				pauseObj.SetActive(!active);
			}
		}
	}
	
	public void CheckShowTankSelect()
	{
		// Setting ShowTankSelect makes RouteTouches ignore further touches on the call button
		// while the screen is open.
		TankSelect.ShowTankSelect = true;		
		Time.timeScale = 0;	
		
		//Turn Off Audio
		AudioListener.volume=0;
		
		PauseButton.texture = GUI_btnCallX_down;
		TankSelectTrn.transform.parent.gameObject.SetActive(true);
		TankSelectGUI = GUITextureCount.FindGUIT(TankSelectGUI,"TankSelect");
		if(TankSelectGUI){
			TankSelectGUI.enabled = true;
		}		
	}
	
	void Reset()
	{
		MyFlip=false;
		MyPad=false;
		// Brings back full speed, which a stance 3 or a pause from an earlier game may have
		// changed.
		Time.timeScale = 1;		
		//BlackholeBomb
		btnBlackholeBomb = GUITextureCount.FindGUIT(btnBlackholeBomb,"BlackHoleBomb");
		// Each bomb type starts with 20.
		GBlackholeBombCount = 20;
		GBlackholeBombText = GUITextCount2.FindGT(GBlackholeBombText,"GBlackholeBombText");
		
		//BumperCharge	
		ChargeCountdown = ConstMgr.ChargeCountdown;
		ChargeCountStart = false;
		BumperCharge = GUITextureCount.FindGUIT(BumperCharge,"FinishCharge");
		// The charge markers start hidden.
		BumperCharge.enabled = false;	
		BumperChargeCircle = GUITextureCount.FindGUIT(BumperChargeCircle,"BumperChargeCircle");
		BumperChargeCircle.enabled = false;		
		
		
		BumperEnergy = GUITextureCount.FindGUIT(BumperEnergy,"BumperEnergy");
		BumperEnergyFrame = GUITextureCount.FindGUIT(BumperEnergyFrame,"BumperEnergyFrame");
		
		//StormBomb
		GStormBombCount = 20;
		GStormBombText = GUITextCount2.FindGT(GStormBombText,"GStormBombText");
		btnStormBomb = GUITextureCount.FindGUIT(btnStormBomb,"GravityStorm");
		
		//TalkPanel
		PanelIndex = 0;
		
		//Left,RightJoyStick		
		LeftPixelInsetX = LeftGUI.pixelInset.x;
		LeftPixelInsetY = LeftGUI.pixelInset.y;
		LeftDefaultRect = LeftGUI.pixelInset;
		RightPixelInsetX = RightGUI.pixelInset.x;
		RightPixelInsetY = RightGUI.pixelInset.y;
		RightDefaultRect = RightGUI.pixelInset;
		
		//TKMisPickUp
		TKMisPickUp = false;
		TKMisantCarry = false;
		
		//CaptainModeIndex
		ModeIndex = 1;
		
		//3&4&5
		ShowFriend = true;
		PickupShipBool = false;
		
		//Tank
		BlackholeBombBool = false;
		CSpeedMotorStart = false;
		SpeedMotorDeg = 0;		
		
		
		// These opening throws set Root's bomb type and launcher first. They skip the held-count
		// and cooldown checks, but each still costs a bomb and starts that bomb's cooldown.
		if(deployBlackHoleBomb)
		{
			Root.Instance.curBombType = 0;
			Root.Instance.curBombLauncherType = 0;
			StartCoroutine(ThrowBlackholeBomb());
		}
		if(deployGravityStrom)
		{
			Root.Instance.curBombType = 1;
			Root.Instance.curBombLauncherType = 0;
			StartCoroutine(ThrowStormBomb());
		}
		// Started last, so the gauges are sized once this reset is done.
		StartCoroutine(SetPlayUIPos());
	}
	
	void ResetLeft(){
		LeftTmpRect = new Rect(0,0,0,0);
		// -1 frees the left pad for the next finger that comes down on it.
		LeftlastFingerId = -1;
	}
	
	void ResetRight(){
		RightTmpRect = new Rect(0,0,0,0);
		RightlastFingerId = -1;
	}
}
