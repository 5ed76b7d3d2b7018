/*
 * Wires a touch-driven mission scene together: Start looks up the mission scripts, both joystick
 * scripts, the captain UI, the player and the HUD transforms by name and stores them in static
 * fields that other scripts read, such as the stage's mission script for its NearIndex or
 * PlayerTrans as a chase target. Start must have run before ResetGUIPos or SetUIPosX is called,
 * because both use those static fields. Each frame, Update lets a finger claim the move stick or
 * the fire control from the lower half of the screen, and releases a stick only when that same
 * finger lifts. OnDisable destroys the effect and monster objects still in the scene.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

	public static GUITexture HelpPanel1=null;
	public static GUITexture HelpPanel2;
	public static GUITexture HelpPanel3;
	public static GUITexture HelpPanel4;
	public static GUITexture ExitButton;
	public static Transform ExitTransform;
	public static GUITexture StartButton;
	public static Transform StartTransform;
	public static int LevelIndex;

	public Texture help_attack;
	public Texture help_attack_down;
	public Texture help_move;
	public Texture help_move_down;
	public Texture help_object;
	public Texture help_object_down;
	public Texture help_tank;
	public Texture help_tank_down;
	public Texture help_tutorial;
	public Texture help_tutorial_down;
	public static Texture help_start;
	public static Texture help_start_down;

	public GUITexture HelpMain;
	public GUITexture HelpResume;
	public GUITexture HelpTag;

	/// <summary>
	/// Filled in Start from the single MissionControl object; a missing component leaves its field
	/// null.
	/// </summary>
	public static Mission1 MissionScript1;
	public static Mission2 MissionScript2;
	public static Mission3 MissionScript3;
	public static Mission4 MissionScript4;

	public GUITexture Countdown2;
	public GUITexture Countdown1;

	public Texture MissionTag1;
	public Texture MissionTag2;
	public Texture MissionTag3;
	public Texture MissionTag4;

	int MoveFinger;
	int FireFinger;
	/// <summary>
	/// Set to 2 in OnEnable; while it is above 0 Update claims fingers for the sticks, otherwise it
	/// keeps the move stick marked pressed every frame.
	/// </summary>
	int tcount;

	/// <summary>
	/// Reused by both touch loops in Update; Touch is a struct, so this holds a copy of the current
	/// frame's touch.
	/// </summary>
	Touch touch;
	public static bool IsHelp;
	public static LeftJoystickControl LeftControlScript;
	public static RightJoystickControl RightControlScript;
	public static UI_Captain MyUI_Captain;
	public static bool IsPanel;
	public static bool PanelBool;
	public static int MonASpeed;

	public static GUITexture TalkPanel;
	public static Texture Talk_TCT001;//코를 조심해..조준이 잘 안된다고! //참조:Mission2-MonALooking
	public static Texture Talk_TCT002;//삼차원 레이저가 필요해!! //참조:Mission2-Touch삼차원레이저
	public static Texture Talk_TCT003;//스핀 다리는 뭐 하는 녀석이지? //참조:Mission2-Touch이펙트
	public static Texture Talk_TCT004;//다리로 밭을 갈고 있다? 괴짜군. //참조:Mission2-Touch2MonAGo
	public static Texture Talk_TCT005;//뭐지? 갑자기 저쪽의 지형이 하늘로 솟았다!! //참조:Mission2-MonALooking2
	public static Texture Talk_TCT006;//미션 지역은 망가졌지만, 문은 아직 폐쇄되지 않았군! //참조:Mission2-Touch2MonAGo2
	public static Texture Talk_TCT007;//물고기원숭이 몬스터도 달려오는군. 정말 시끄러운 녀석들이야! //참조:Mission2-InstalationMissionControl
	public static Texture Talk_TCT008;//변신인간 몬스터는? 없군! 미션 지역은 클리어했다. 좋아! //참조:Mission3-InstalationMissionControl
	public static Texture Talk_TCT009;//(음성메시지)모두 VTOL로 옮겨 타. 우린 마을로 이동한다. //참조:Mission2-InstalationMissionControl

	public SphereCollider[] MonACollider;
	public SphereCollider PlayerCollider;
	public static bool MonALook;
	public static bool MonAGo;
	/// <summary>
	/// Fixed at two slots, so any code indexing them must stay within 0 and 1.
	/// </summary>
	public static MonsterAlife_Tutor[] MonAScp = new MonsterAlife_Tutor[2];
	public static Transform[] MonATrans = new Transform[2];

	public static Transform LPTrans;
	public static Transform LPCirTrans;
	public static Transform RPTrans;
	public static Transform RPCirTrans;
	public static Transform PlayerTrans;
	public static Transform CapShadowTrans;
	public static Transform BtnBHBombTrans;
	public static Transform BtnSTBombTrans;

	public static Transform CapEgyCntTrans;
	public static Transform CapEgyFrmTrans;
	public static Transform CapLife1Trans;
	public static Transform CapLife2Trans;
	public static Transform CapLife3Trans;
	public static Transform CapLifFrmTrans;
	public static Transform CapFirStn1Trans;
	public static Transform CapFirStn2Trans;
	public static Transform CapFirStn3Trans;
	public static Transform CapNSTrans;

	public static Transform PlnEgyTrans;
	public static Transform PlnEgyFrmTrans;
	public static Transform GUI_SM;
	public static Transform SMCgeTrans;
	public static Transform SMCgeCirTrans;
	public static Transform SMEgyTrans;
	public static Transform SMEgyFrmTrans;
	public static Transform SMCgeEgyTrans;
	public static Transform SMCgeEgyFrmTrans;
	public static Transform GUI_TK;
	public static Transform TKLsrEgyTrans;
	public static Transform TKLsrEgyFrmTrans;
	public static Transform TKEgyTrans;
	public static Transform TKEgyFrmTrans;
	public static GUITexture TKLsrEgyGUI;
	public static GUITexture TKLsrEgyFrmGUI;
	public static GUITexture TKEgyGUI;
	public static GUITexture TKEgyFrmGUI;

	/// <summary>
	/// localPosition returns a copy of the Vector3 struct, so x is changed on the copy and written
	/// back; e.g. (176, -800, 500) with SetX 300 becomes (300, -800, 500), and y and z are
	/// untouched.
	/// </summary>
	public static void SetUIPosX(Transform SetTrans, int SetX) {
		Vector3 vec = SetTrans.transform.localPosition;
		vec.x = SetX;
		SetTrans.transform.localPosition = vec;
	}
	
	/// <summary>
	/// Gives each listed HUD element its own x with y -800 and z 500; the GUI_SM and GUI_TK parents
	/// themselves are not moved, only the children listed.
	/// </summary>
	public static void ResetGUIPos() {
		LPTrans.transform.localPosition = new Vector3 (176f,-800f,500f);
		LPCirTrans.transform.localPosition = new Vector3 (0f,-800f,500f);
		RPTrans.transform.localPosition = new Vector3 (176f,-800f,500f);
		RPCirTrans.transform.localPosition = new Vector3 (0f,-800f,500f);
		CapShadowTrans.transform.localPosition = new Vector3 (1400f,-800f,500f);
		BtnBHBombTrans.transform.localPosition = new Vector3 (250f,-800f,500f);
		BtnSTBombTrans.transform.localPosition = new Vector3 (170f,-800f,500f);
		CapEgyCntTrans.transform.localPosition = new Vector3 (1000f,-800f,500f);
		CapEgyFrmTrans.transform.localPosition = new Vector3 (1000f,-800f,500f);
		CapLife1Trans.transform.localPosition = new Vector3 (1350f,-800f,500f);
		CapLife2Trans.transform.localPosition = new Vector3 (1350f,-800f,500f);
		CapLife3Trans.transform.localPosition = new Vector3 (1350f,-800f,500f);
		CapLifFrmTrans.transform.localPosition = new Vector3 (1350f,-800f,500f);
		CapFirStn1Trans.transform.localPosition = new Vector3 (1395f,-800f,500f);
		CapFirStn2Trans.transform.localPosition = new Vector3 (1395f,-800f,500f);
		CapFirStn3Trans.transform.localPosition = new Vector3 (1395f,-800f,500f);
		CapNSTrans.transform.localPosition = new Vector3 (1397f,-800f,500f);
		PlnEgyTrans.transform.localPosition = new Vector3 (100f,-800f,500f);
		PlnEgyFrmTrans.transform.localPosition = new Vector3 (0f,-800f,500f);
		
		// The SM group's elements, found under GUI_SM in Start.
		SMCgeTrans.transform.localPosition = new Vector3 (1646f,-800f,500f);
		SMCgeCirTrans.transform.localPosition = new Vector3 (1080f,-800f,500f);
		SMEgyTrans.transform.localPosition = new Vector3 (1280f,-800f,500f);
		SMEgyFrmTrans.transform.localPosition = new Vector3 (980f,-800f,500f);
		SMCgeEgyTrans.transform.localPosition = new Vector3 (680f,-800f,500f);
		SMCgeEgyFrmTrans.transform.localPosition = new Vector3 (580f,-800f,500f);
		
		// The TK group's elements; their GUITextures are cached separately in Start.
		TKLsrEgyTrans.transform.localPosition = new Vector3 (1051f,-800f,500f);
		TKLsrEgyFrmTrans.transform.localPosition = new Vector3 (1051f,-800f,500f);
		TKEgyTrans.transform.localPosition = new Vector3 (626f,-800f,500f);
		TKEgyFrmTrans.transform.localPosition = new Vector3 (526f,-800f,500f);
	}
	
	/// <summary>
	/// GameObject.Find matches exact names and does not find inactive objects; if a name is
	/// missing, the chained GetComponent call throws and the fields after it stay unassigned.
	/// </summary>
	void Start () {
		// Stops the device screen from dimming while the mission runs on touch input alone.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		MissionScript1 = GameObject.Find("MissionControl").GetComponent<Mission1>();
		MissionScript2 = GameObject.Find("MissionControl").GetComponent<Mission2>();
		MissionScript3 = GameObject.Find("MissionControl").GetComponent<Mission3>();
		MissionScript4 = GameObject.Find("MissionControl").GetComponent<Mission4>();
		LeftControlScript = GameObject.Find("JoystickMove").GetComponent<LeftJoystickControl>();
		RightControlScript = GameObject.Find("JoystickShot").GetComponent<RightJoystickControl>();
		MyUI_Captain = GameObject.Find("UI_Captain").GetComponent<UI_Captain>();
		LPTrans = GameObject.Find("10G_LeftJoystick").GetComponent<Transform>();
		LPCirTrans = GameObject.Find("10G_LCir").GetComponent<Transform>();
		RPTrans = GameObject.Find("10G_RightJoystick").GetComponent<Transform>();
		RPCirTrans = GameObject.Find("10G_RCir").GetComponent<Transform>();
		CapShadowTrans = GameObject.Find("40G_CapShadow").GetComponent<Transform>();
		BtnBHBombTrans = GameObject.Find("50G_BtnBHBomb").GetComponent<Transform>();
		BtnSTBombTrans = GameObject.Find("50G_BtnSTBomb").GetComponent<Transform>();
		CapEgyCntTrans = GameObject.Find("30G_CapEgyCnt").GetComponent<Transform>();
		CapEgyFrmTrans = GameObject.Find("30G_CapEgyFrm").GetComponent<Transform>();
		CapLife1Trans = GameObject.Find("20G_CapLife1").GetComponent<Transform>();
		CapLife2Trans = GameObject.Find("20G_CapLife2").GetComponent<Transform>();
		CapLife3Trans = GameObject.Find("20G_CapLife3").GetComponent<Transform>();
		CapLifFrmTrans = GameObject.Find("20G_CapLifFrm").GetComponent<Transform>();
		CapFirStn1Trans = GameObject.Find("15G_CapFirStn1").GetComponent<Transform>();
		CapFirStn2Trans = GameObject.Find("15G_CapFirStn2").GetComponent<Transform>();
		CapFirStn3Trans = GameObject.Find("15G_CapFirStn3").GetComponent<Transform>();
		CapNSTrans = GameObject.Find("15G_CapNormalStn").GetComponent<Transform>();
		PlnEgyTrans = GameObject.Find("30G_EnergyP").GetComponent<Transform>();
		PlnEgyFrmTrans = GameObject.Find("30G_EnergyPFrm").GetComponent<Transform>();
		GUI_SM = GameObject.Find("GUI_SM").GetComponent<Transform>();
		SMCgeTrans = GameObject.Find("50G_CgeValue").GetComponent<Transform>();
		SMCgeCirTrans = GameObject.Find("50G_CgeCir").GetComponent<Transform>();
		SMEgyTrans = GameObject.Find("40G_EgyValue").GetComponent<Transform>();
		SMEgyFrmTrans = GameObject.Find("40G_EgyFrm").GetComponent<Transform>();
		SMCgeEgyTrans = GameObject.Find("50G_CgeEgyValue").GetComponent<Transform>();
		SMCgeEgyFrmTrans = GameObject.Find("50G_CgeEgyFrm").GetComponent<Transform>();
		GUI_TK = GameObject.Find("GUI_TK").GetComponent<Transform>();
		TKLsrEgyTrans = GameObject.Find("40G_TKLsrEgy").GetComponent<Transform>();
		TKLsrEgyFrmTrans = GameObject.Find("40G_TKLsrEgyFrm").GetComponent<Transform>();
		TKEgyTrans = GameObject.Find("50G_TKEgy").GetComponent<Transform>();
		TKEgyFrmTrans = GameObject.Find("50G_TKEgyFrm").GetComponent<Transform>();
		// Must run after the TK transforms above are assigned, since their GUITextures are read
		// from those transforms.
		TKLsrEgyGUI = TKLsrEgyTrans.GetComponent<GUITexture>();
		TKLsrEgyFrmGUI = TKLsrEgyFrmTrans.GetComponent<GUITexture>();
		TKEgyGUI = TKEgyTrans.GetComponent<GUITexture>();
		TKEgyFrmGUI = TKEgyFrmTrans.GetComponent<GUITexture>();
		
		// MonsterAlife_Tutor turns to face and moves toward this transform each frame.
		PlayerTrans = GameObject.Find("PlayerTest_B").GetComponent<Transform>();
	}

	void OnEnable ()
	{
		// Needed so the move and fire fingers can be tracked together.
		Input.multiTouchEnabled = true;
		// Reset on every enable, so re-enabling the manager reopens finger claiming.
		tcount = 2;
	}

	void OnDisable ()
	{
		//사용하지 않는 오브젝트 메모리에서 파괴
		GameObject[] ExObj = GameObject.FindGameObjectsWithTag("Bullet_Effect");
		// FindGameObjectsWithTag returns only active objects, so inactive pooled ones with these
		// tags survive; each found object is destroyed after 0.01 seconds.
		for (int i = 0; i < ExObj.Length; i++)
		{
			Destroy(ExObj [i], 0.01f);
		}
		
		ExObj = GameObject.FindGameObjectsWithTag("ExBomb_Effect");
		for (int i = 0; i < ExObj.Length; i++)
		{
			Destroy(ExObj [i], 0.01f);
		}
		
		ExObj = GameObject.FindGameObjectsWithTag("Bomb_Effect");
		for (int i = 0; i < ExObj.Length; i++)
		{
			Destroy(ExObj [i], 0.01f);
		}
		
		// Live monsters are removed as well as the three effect tags, so nothing from this mission
		// is left running.
		ExObj = GameObject.FindGameObjectsWithTag("Monster");
		for (int i = 0; i < ExObj.Length; i++)
		{
			Destroy(ExObj [i], 0.01f);
		}
		
	}//Function OnDisable

	/// <summary>
	/// Touches are handled only after the player leaves the idle event and caption 1 has come in.
	/// Otherwise the move stick is forced released.
	/// </summary>
	void Update () {

		// When this test fails, the else branch at the bottom keeps the move stick released every
		// frame.
		if (!PlayerObject.meventidle && HelpManager.IsCaption1 == false) {//캡션1 입장이후부터 조이스틱 터치 허용
			if (tcount > 0) {
				for (int i = 0; i < Input.touchCount; i++)
				{
					touch = Input.GetTouch(i);
					// While the player is dead, touches in the bottom 20% of the screen claim
					// nothing. The left zone is x below 49% of the width and the fire zone x at or
					// above 51%, both below half the height; on a 1000-pixel-wide screen a touch
					// at x 495 falls in the gap and claims neither.
					if((touch.position.y < Screen.height*0.2f) && (GameManager.MyGameState == GameState.DIE)){
					}
					else if (touch.position.x < Screen.width * 0.49f && touch.position.y < Screen.height * 0.5f && LeftJoystickControl.JoyStickPressed == false) {
						// The finger id is stored plus one so that 0 means no touch is being
						// tracked; the fire finger has its own (FireFinger).
						MoveFinger = touch.fingerId + 1;
						// Claimed only while the stick is free, so a second finger in the same
						// zone does not take over the stored MoveFinger.
						LeftJoystickControl.JoyStickPressed = true;
					} else if (touch.position.x >= Screen.width * 0.51f && touch.position.y < Screen.height * 0.5f && RightJoystickControl.JoyStickPressed == false) {
						FireFinger = touch.fingerId + 1;
						// The fire window runs as a coroutine owned by this MonoBehaviour.
						FireController.StartFire = true;
						StartCoroutine(FireController.FireWindow());
					}
				}
			} else {
				// With finger claiming closed, the move stick stays held regardless of touches.
				LeftJoystickControl.JoyStickPressed = true;
			}

			// Only the finger that came down on a stick releases it.
			for (int i = 0; i < Input.touchCount; i++)
			{
				touch = Input.GetTouch(i);
				// Only the Ended phase releases; a finger with id 0 stored as MoveFinger 1 matches
				// because 0 + 1 == 1.
				if (touch.phase == TouchPhase.Ended && (MoveFinger == touch.fingerId+1 || FireFinger == touch.fingerId+1)) {
					if (MoveFinger == touch.fingerId+1) {
						MoveFinger = 0;
						LeftJoystickControl.JoyStickPressed = false;
						// Releasing the move stick once caption 1 is in (its entry over) closes it
						// once, with IsCaption1F guarding against replaying the close animation.
						if(HelpManager.IsCaption1 == false){
							if(HelpManager.IsCaption1F == false){
								HelpManager.IsCaption1F = true;
								HelpManager.MyAnimation2.Play ("HelpManager-Caption1CloseAction");
							}
						}
						// Started after the pressed flag is cleared, so the stop coroutine sees
						// the stick already released.
						StartCoroutine(LeftJoystickControl.StopMove());
					} else {
						// Resetting to 0 frees the fire slot for the next claim.
						FireFinger = 0;
						// Releasing fire closes caption 1 once, as the move stick does.
						if(HelpManager.IsCaption1F == false){
							HelpManager.IsCaption1F = true;
							HelpManager.MyAnimation2.Play ("HelpManager-Caption1CloseAction");
						}
					}
				}
			}

		} else {
			// Keeps the move stick released while the player is in the idle event or before
			// caption 1 has come in.
			LeftJoystickControl.JoyStickPressed = false;
		}//if PlayerObject.meventidle
	}//Update()

}
