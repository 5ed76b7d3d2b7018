// gamemain's core: the cameras, the captain root, the story and landing, the HUD with its pads,
// the in-game options, the end screens, the music and the sound objects.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The HUD's textures (Root, UI_Captain) and the sound effects (InGameSoundControl), loaded by path.</summary>
	static void CoreAssets()
	{
		// The ten EnergyCount textures, _0 to _9, are registered alongside the life and skill
		// icons.
		foreach (string t in "LifeFull icon_skill_bh icon_skill_sm icon_skill_bh_bd icon_skill_sm_bd EnergyCount_0 EnergyCount_1 EnergyCount_2 EnergyCount_3 EnergyCount_4 EnergyCount_5 EnergyCount_6 EnergyCount_7 EnergyCount_8 EnergyCount_9".Split(' '))
			Engine.RegisterResource("Textures/" + t, Tex(t));
		// Every SoundDataIndex member name gets a new AudioClip of that name, however many members
		// the enum has.
		foreach (string s in System.Enum.GetNames(typeof(SoundDataIndex))) Engine.RegisterResource("!!SOUND/" + s, new AudioClip(s));
	}

	/// <summary>Each GUITexture and GUIText field of a script still empty: a hidden child named after it.</summary>
	static void FillEmptyGuiFields(MonoBehaviour b)
	{
		// Only public instance fields are scanned, and only those still null are filled, so
		// callers assign their own GUI objects first and call this last; a field set earlier keeps
		// its value.
		foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue(b) == null && (f.FieldType == typeof(GUITexture) || f.FieldType == typeof(GUIText)))
			{
				GUIElement g = f.FieldType == typeof(GUIText) ? Text(f.Name, 0, 0, "", b.transform) : Gui(f.Name, 0.5f, 0.5f, 64, 64, b.transform);
				// The filled element is created disabled, so it stays hidden until a script
				// enables it.
				g.enabled = false;
				f.SetValue(b, g);
			}
	}

	/// <summary>
	/// Takes x and y in a 1024 by 768 layout and turns them into viewport fractions, passing width
	/// and height on unchanged: 980, 730 gives about 0.957, 0.951.
	/// </summary>
	static GUITexture Px(string name, float x, float y, float w, float h, Transform parent) { return Gui(name, x / 1024f, y / 768f, w, h, parent); }

	static partial void GameCore()
	{
		// The HUD textures and sound clips are registered before any object of the scene is made.
		CoreAssets();
		Camera cam = MainCamera(0, 30, 0);
		// Pitching 90 degrees about x turns the camera's forward from +z to straight down, so from
		// height 30 it looks down on the origin.
		cam.transform.eulerAngles = new Vector3(90, 0, 0);
		TempCamera follow = Add<TempCamera>(cam.gameObject);
		// TempCamera and Camera_EndRotate share this one camera, and both start disabled.
		follow.enabled = false;
		follow.CameraAnimation = Add<Animation>(cam.gameObject);
		Camera_EndRotate endCam = Add<Camera_EndRotate>(cam.gameObject);
		endCam.enabled = false;
		endCam.MyTransform = cam.transform;
		endCam.MyCamera = cam;
		// The sub-camera starts disabled, which leaves the main camera as the only enabled camera
		// built here.
		Add<Camera>(Obj("SubCamera", null, 0, 0, -0.5f)).enabled = false;

		GameObject cap = Obj("Captain_Captain", null, 0, 0, 0, "Player");
		Add<SphereCollider>(cap); Add<Rigidbody>(cap); Add<Animation>(cap); Add<AudioSource>(cap);
		Obj("PlayerA", cap.transform);
		// This scene builds no separate tank or bumper, so the tank, bumper and captain targets of
		// both camera scripts all point at the captain's transform.
		follow.MyCaptainTransform = follow.MyTankTransform = follow.MyBumperTransform = endCam.MyCaptainTransform = cap.transform;
		// The shadow is its own root object, not a child of the captain, so parenting does not
		// carry it along with him.
		MeshRenderer shadow = Add<MeshRenderer>(Obj("PlayerShadow"));
		GameObject light = Obj("CaptainLandingLight", cap.transform);
		Add<ParticleEmitter>(light);
		LandingLight landing = Add<LandingLight>(light);
		landing.enabled = false;

		// The HUD: pause and call buttons, lives, energy, score, stances, bombs and the two pads.
		Transform hud = Obj("UI_Captain").transform;
		UI_Captain ui = Add<UI_Captain>(hud.gameObject);
		Add<AudioSource>(hud.gameObject);
		GUITexture pause = Px("PauseButton", 980, 730, 64, 64, hud);
		ui.TankSelectGUI = Px("TankSelect", 900, 730, 64, 64, hud);
		// Lives sit at x 40, 100 and 160 for i from 1 to 3.
		for (int i = 1; i <= 3; i++) Px("CaptainLife" + i, 60 * i - 20, 730, 48, 48, hud);
		Px("CaptainEnergyFrame", 220, 730, 56, 56, hud);
		// The count is drawn at the frame's spot, 8 px smaller.
		Px("CaptainEnergyCount", 220, 730, 48, 48, hud);
		string[] bars = { "LaserEnergy", "TankEnergy", "ChargeEnergy", "BumperEnergy" };
		for (int i = 0; i < bars.Length; i++)
		{
			// Bar i sits at x 120 + 200 i, giving 120, 320, 520 and 720, and its frame takes the
			// same place and size.
			Px(bars[i], 120 + 200 * i, 660, 160, 24, hud);
			Px(bars[i] + "Frame", 120 + 200 * i, 660, 160, 24, hud);
		}
		// Text takes viewport fractions directly, not the 1024 by 768 layout that Px converts.
		Text("ScoreBoard", 0.5f, 0.95f, "0", hud);
		ui.FireStance1 = Px("CaptainSwitch1", 640, 420, 64, 64, hud);
		ui.FireStance2 = Px("CaptainSwitch2", 720, 420, 64, 64, hud);
		ui.FireStance3 = Px("CaptainSwitch3", 800, 420, 64, 64, hud);
		ui.NormalSwitch = Px("NormalSwitch", 880, 420, 64, 64, hud);
		GUITexture storm = Px("GravityStormGBtn", 960, 630, 64, 96, hud);
		Px("BlackHoleBombGBtn", 960, 520, 64, 64, hud);
		Text("GBlackholeBombText", 0.97f, 0.65f, "", hud);
		Text("GStormBombText", 0.97f, 0.75f, "", hud);
		ui.btnBlackholeBomb = Px("BlackHoleBomb", 880, 520, 64, 64, hud);
		Px("GravityStorm", 880, 600, 64, 64, hud);
		ui.BumperCharge = Px("FinishCharge", 512, 600, 64, 64, hud);
		ui.BumperChargeCircle = Px("BumperChargeCircle", 512, 600, 96, 96, hud);
		Px("TalkPanel", 512, 520, 300, 150, hud).enabled = false;
		// A pad's rect hangs 400 px square below and right of its place, as the captain's hit restores it.
		ui.LeftGUI = Px("LeftPad", 50, 380, 0, 0, hud);
		ui.LeftGUICircle = Px("LeftPadCircle", 250, 180, 96, 96, hud);
		ui.RightGUI = Px("RightPad", 560, 380, 0, 0, hud);
		ui.RightGUICircle = Px("RightPadCircle", 760, 180, 96, 96, hud);
		// A single Rect value is assigned to both pads; Rect is a struct, so each pad holds its
		// own copy, and a later change to one inset leaves the other alone.
		ui.LeftGUI.pixelInset = ui.RightGUI.pixelInset = new Rect(0, -400, 400, 400);
		// This runs after every explicit assignment to ui, so it fills only the UI_Captain fields
		// that no line above has set.
		FillEmptyGuiFields(ui);

		// The story page, then the landing (PlayerDown, started by UI_Story).
		GameObject storyObj = Obj("UI_Story");
		Add<AudioSource>(storyObj);
		UI_Story story = Add<UI_Story>(storyObj);
		story.StoryPage = Gui("StoryPage", 0.5f, 0.5f, 1024, 1536, storyObj.transform);
		PlayerDown down = Add<PlayerDown>(cap);
		// PlayerDown sits on the captain but starts disabled; it shares the camera script, pause
		// button and shadow with UI_Story through the lines below.
		down.enabled = false;
		story.MyScript = story;
		down.MyScript = down;
		story.PlayerDownScript = down;
		story.CameraScript = down.CameraScript = follow;
		story.MyLight = landing;
		story.PauseButton = down.PauseButton = pause.transform;
		story.PlayerShadow = down.PlayerShadow = shadow;
		down.MyTransform = cap.transform;

		// The in-game options panel, shown by the pause button, clear of the pads.
		GameObject optObj = Obj("InGame_Options");
		Add<AudioSource>(optObj);
		InGame_Options opt = Add<InGame_Options>(optObj);
		// The HUD holds the options script as OptionScript, and the script holds itself as
		// MyScript.
		ui.OptionScript = opt.MyScript = opt;
		Transform panel = opt.OptionUI = Obj("OptionUI", optObj.transform).transform;
		opt.Option_Resume = Px("Option_Resume", 390, 450, 200, 64, panel);
		opt.Option_ExitGame = Px("Option_ExitGame", 634, 450, 200, 64, panel);
		string[] toggles = { "Option_HidePad", "Option_ShowPad", "Option_MonRadarOff", "Option_MonRadarOn", "Option_ItemRadarOff", "Option_ItemRadarOn", "Option_ExpertUIOff", "Option_ExpertUIOn", "Option_FlipScreenL", "Option_FlipScreenR" };
		// Toggles come in Off/On or L/R pairs, and i / 2 puts both halves of a pair in one column:
		// i 0 and 1 at x 232, 2 and 3 at 372, up to 8 and 9 at 792. Each field is found by the
		// object's own name; a name with no public field makes GetField return null, and SetValue
		// then throws.
		for (int i = 0; i < toggles.Length; i++) typeof(InGame_Options).GetField(toggles[i]).SetValue(opt, Px(toggles[i], 232 + 140 * (i / 2), 640, 96, 64, panel));
		opt.Option_SoundBar = Px("Option_SoundBar", 512, 560, 320, 64, panel);
		opt.Option_SoundNumber = Px("Option_SoundNumber", 720, 560, 64, 64, panel);
		opt.Option_NumberBG = Px("Option_NumberBG", 720, 560, 64, 64, panel);
		// The panel gets the very GUITextures the HUD uses, not copies, so whatever the options
		// script does to them shows on the HUD.
		opt.LeftPad = ui.LeftGUI; opt.LeftPadCircle = ui.LeftGUICircle; opt.RightPad = ui.RightGUI; opt.RightPadCircle = ui.RightGUICircle;
		opt.FireStance1 = ui.FireStance1; opt.FireStance2 = ui.FireStance2; opt.FireStance3 = ui.FireStance3; opt.NormalSwitch = ui.NormalSwitch;
		opt.PauseButton = pause; opt.BtnStormBomb = storm;
		// These names are looked up among the HUD objects made above, so this step must come after
		// the HUD block.
		foreach (string n in "CaptainLife1 CaptainLife2 CaptainLife3 CaptainEnergyFrame CaptainEnergyCount LaserEnergy TankEnergy".Split(' '))
			typeof(InGame_Options).GetField(n).SetValue(opt, Named(n).guiTexture);
		FillEmptyGuiFields(opt);

		// The end screens: the score table with the best-times board, and Home and Retry.
		GameObject endGui = Obj("EndGameGUI");
		Add<AudioSource>(endGui);
		InGame_ShowAndUpdateScore table = Add<InGame_ShowAndUpdateScore>(endGui);
		table.enabled = false;
		table.NewRecord = Gui("NewRecord", 0.5f, 0.8f, 256, 64, endGui.transform);
		table.NewRecord.enabled = false;
		// This is called after NewRecord is set, so only the remaining empty fields get hidden
		// children.
		FillEmptyGuiFields(table);
		GameObject top = Obj("UITopScore", endGui.transform);
		table.TopScoreScript = Add<UITopScore>(top);
		// The top-score object is deactivated after its script is attached; the table still
		// reaches that script through TopScoreScript.
		top.SetActive(false);
		GameObject homeRetry = Obj("HomeAndRetry", endGui.transform);
		InGame_ShowHomeAndRetry buttons = Add<InGame_ShowHomeAndRetry>(homeRetry);
		buttons.enabled = false;
		buttons.MyScript = buttons;
		buttons.EndGameGUI = endGui.transform;
		buttons.ButtonHome = Px("ButtonHome", 400, 100, 128, 64, endGui.transform);
		buttons.ButtonRetry = Px("ButtonRetry", 624, 100, 128, 64, endGui.transform);
		buttons.ButtonHome.enabled = buttons.ButtonRetry.enabled = false;

		// The music (six sources, Music_InGame's order) and the sound objects.
		GameObject music = Obj("Music_InGame");
		// Each source gets a new AudioClip named after its track, in the order listed.
		foreach (string clip in "Level1_BGM Tutorial_BGM TankBGM1 TankBGM2 GameEndBGM CBB_Shoot".Split(' ')) Add<AudioSource>(music).clip = new AudioClip(clip);
		Add<Music_InGame>(music);
		Add<AudioSource>(Obj("SoundManager"));
		GameObject sfx = Obj("SoundEffect");
		Add<AudioSource>(sfx);
		Add<SoundEffect>(sfx);
		Add<ShowItemText>(Obj("ShowItemText"));
	}

	static partial void GameCoreLink()
	{
		// GameCore builds no MonsterManager_Pre, so one must already be in the scene when this
		// runs; One looks it up, and the story and the landing both get that same instance.
		MonsterManager_Pre monsters = One<MonsterManager_Pre>();
		One<UI_Story>().MonsterManager = monsters;
		One<PlayerDown>().MonsterManager = monsters;
	}
}
