// The tutorial: Mission1..4 and MissionManager on MissionControl, the captain PlayerTest_B with the
// pads and HUD objects that MissionManager and UI_Captain look up, Mission2's and Mission4's
// monsters, Mission3's drill, Mission4's lightning carriers, tank and speed motor, and the
// bullet, particle and sound objects the missions use.
using UnityEngine;

public static partial class Scenes
{
	static partial void TutorialScene()
	{
		// The camera sits 6 up and 12 behind the origin, pitched 20 degrees down.
		MainCamera(0, 6, -12).transform.eulerAngles = new Vector3(20, 0, 0);
		// The core HUD textures and sounds are registered first, then the countdown, notice and
		// tank-change textures.
		CoreAssets();
		foreach (string n in "CountDown3Huge CountDown2Huge notice0 notice1 notice2 notice3 notice4 GUI_TankChange".Split(' '))
			Engine.RegisterResource("Textures/" + n, Tex(n));

		// The captain: a rolled model whose up is his heading, run by JoystickCode_Pal.
		GameObject cap = Obj("PlayerTest_B", null, 0, 0, 0, "Player");
		SphereCollider capCol = Add<SphereCollider>(cap);
		Rigidbody body = Add<Rigidbody>(cap);
		Animation anim = Add<Animation>(cap);
		anim.AddClip(new AnimationClip("Captain_Idle", 1), "Captain_Idle");
		Transform model = Obj("CaptainModel", cap.transform).transform;
		model.localEulerAngles = new Vector3(0, -90, -90);
		JoystickCode_Pal pal = Add<JoystickCode_Pal>(cap);
		// JoystickCode_Pal turns the rolled model, not the root, and starts disabled.
		pal.MyTransform = model; pal.enabled = false;
		// These are two bumper points, half a unit left and right of the captain and half a unit
		// ahead; BulletManager below also uses them as its fire points.
		Transform bl = Obj("Bumper_L", cap.transform, -0.5f, 0, 0.5f).transform, br = Obj("Bumper_R", cap.transform, 0.5f, 0, 0.5f).transform;

		// Pads, stance buttons and the HUD parts MissionManager finds by name.
		Transform hud = Obj("HUD").transform;
		GUITexture lp = Gui("10G_LeftJoystick", 0.2f, 0.25f, 400, 300, hud), lc = Gui("10G_LCir", 0.2f, 0.25f, 128, 128, hud);
		GUITexture rp = Gui("10G_RightJoystick", 0.8f, 0.25f, 400, 300, hud), rc = Gui("10G_RCir", 0.8f, 0.25f, 128, 128, hud);
		// Only the pad circles start hidden; the pads themselves stay enabled.
		lc.enabled = rc.enabled = false;
		GUITexture[] st = new GUITexture[4];
		// i from 0 to 2 gives the three fire stances and i 3 the normal stance, stacked at y 0.6,
		// 0.7, 0.8 and 0.9.
		for (int i = 0; i < 4; i++) st[i] = Gui(i < 3 ? "15G_CapFirStn" + (i + 1) : "15G_CapNormalStn", 0.06f, 0.6f + 0.1f * i, 80, 80, hud);
		// These HUD objects carry only a MeshRenderer; the shadow and the three life objects are
		// looked up by name further down, so these names must not change.
		foreach (string n in "40G_CapShadow 20G_CapLife1 20G_CapLife2 20G_CapLife3 20G_CapLifFrm 30G_CapEgyCnt 30G_CapEgyFrm 30G_EnergyP 30G_EnergyPFrm 50G_BtnBHBomb 50G_BtnSTBomb".Split(' '))
			Add<MeshRenderer>(Obj(n, hud));
		Transform sm = Obj("GUI_SM", hud).transform, tk = Obj("GUI_TK", hud).transform;
		foreach (string n in "50G_CgeValue 50G_CgeCir 40G_EgyValue 40G_EgyFrm 50G_CgeEgyValue 50G_CgeEgyFrm".Split(' ')) Obj(n, sm);
		// GUI_SM's children are bare objects, while GUI_TK's are GUITextures that start hidden.
		foreach (string n in "40G_TKLsrEgy 40G_TKLsrEgyFrm 50G_TKEgy 50G_TKEgyFrm".Split(' ')) Gui(n, 0.5f, 0.95f, 200, 20, tk).enabled = false;
		foreach (string n in "GBlackholeBombText GStormBombText ScoreBoard".Split(' ')) Text(n, 0.9f, 0.95f);

		// The mission GUI, shared by the four missions.
		GUITexture tag = Gui("HelpTag", 0.15f, 0.9f, 200, 60, null, "MissionTag1"), talk = Gui("TalkPanel", 0.5f, 0.8f, 400, 120);
		GUITexture next = Gui("NextButton", 0.85f, 0.85f, 128, 128, null, "help_next"), notice = Gui("Notice", 0.5f, 0.65f, 300, 80, null, "notice1");
		GUITexture cd2 = Gui("Countdown2", 0.5f, 0.5f, 256, 256), cd1 = Gui("Countdown1", 0.5f, 0.5f, 256, 256), warn = Gui("Warning", 0.5f, 0.7f, 300, 80);
		GUITexture banner = Gui("GUI_TankSelect", 0.5f, 0.25f, 512, 256);
		// The next button, Countdown1 and the warning start hidden while Countdown2 stays shown,
		// and the banner's texture is cleared.
		next.enabled = cd1.enabled = warn.enabled = false;
		banner.texture = null;
		GUITexture bg = Gui("BackGround", 0.5f, 0.5f, 1024, 768);
		Add<BackGroundManagerScript>(bg.gameObject).MyTexture = bg;
		HelpManager help = Add<HelpManager>(Obj("HelpManager"));
		(help.Caption1 = Gui("Caption1", 0.5f, 0.6f, 400, 100)).enabled = false;

		// The move pad drives the model, its animation and the rigidbody, and chases the captain's
		// root.
		LeftJoystickControl left = Add<LeftJoystickControl>(Obj("JoystickMove"));
		left.MyTransform = model; left.CaptainAnimation = anim; left.MyRigidbody = body; left.ChaseCenter = cap.transform;
		left.PlayerShadow = Named("40G_CapShadow").transform;
		Add<RightJoystickControl>(Obj("JoystickShot")).CaptainAnimation = anim;
		UI_Captain ui = Add<UI_Captain>(Obj("UI_Captain", null, 0, 2));
		ui.LeftGUI = lp; ui.LeftGUICircle = lc; ui.RightGUI = rp; ui.RightGUICircle = rc;
		ui.FireStance1 = st[0]; ui.FireStance2 = st[1]; ui.FireStance3 = st[2]; ui.NormalSwitch = st[3];

		// The missions: Mission1 plays first and hands on to the next, which starts disabled.
		GameObject mc = Obj("MissionControl", null, 0, 2);
		Mission1 m1 = Add<Mission1>(mc); Mission2 m2 = Add<Mission2>(mc); Mission3 m3 = Add<Mission3>(mc); Mission4 m4 = Add<Mission4>(mc);
		// Only Mission1 starts enabled.
		m2.enabled = m3.enabled = m4.enabled = false;
		MissionManager mm = Add<MissionManager>(mc);
		mm.PlayerCollider = capCol;
		m1.HelpTag = m2.HelpTag = m3.HelpTag = m4.HelpTag = tag;
		m1.NextButtonTransform = m2.NextButtonTransform = m3.NextButtonTransform = m4.NextButtonTransform = next.transform;
		m4.CaptainTransform = cap.transform;
		m1.CaptainAnimation = m2.CaptainAnimation = m3.CaptainAnimation = anim;
		m1.Countdown2 = m2.Countdown2 = cd2; m1.Countdown1 = m2.Countdown1 = cd1;
		// The NextScript chain runs from Mission1 to Mission2 to Mission3 to Mission4; Mission4 is
		// given none, so its NextScript stays null.
		m1.MyScript = m1; m1.NextScript = m2; m2.MyScript = m2; m2.NextScript = m3; m3.MyScript = m3; m3.NextScript = m4; m4.MyScript = m4;
		m1.TalkPanel = talk;
		m1.ItemHeart1 = Obj("ItemHeart1", null, 2, 0, 5).transform;
		m2.Notice = notice;
		m3.FireStance1 = st[0].transform; m3.FireStance2 = st[1].transform; m3.FireStance3 = st[2].transform; m4.NormalSwitch = st[3].transform;
		m2.FireStanceG1 = st[0]; m2.FireStanceG2 = st[1]; m2.FireStanceG3 = st[2]; m2.NormalSwitch = st[3];
		GameObject bomb = Obj("Blackhole_Bomb_Tutor");
		// The tutorial bomb starts inactive, and Mission2 holds its transform, bomb script and
		// explosion.
		bomb.SetActive(false);
		m2.BBombTransform = bomb.transform; m2.BBombScript = Add<BlackholeBomb>(bomb); m2.BBombExplosion = Add<Explosion_Blackhole>(bomb);
		m3.Warning = warn;
		m4.GUI_TankSelect = banner;
		Add<TankSelect_Tutor>(banner.gameObject).enabled = false;
		// Mission4's CaptainLife1 to CaptainLife3 fields get the transforms of the HUD life
		// objects made above, found by name.
		for (int i = 1; i <= 3; i++) typeof(Mission4).GetField("CaptainLife" + i).SetValue(m4, Named("20G_CapLife" + i).transform);
		m4.CapShadowTrans = left.PlayerShadow;

		// Mission2's eight monsters come from a half ring in front; Mission4 sends two, one a wave.
		System.Func<string, float, MonsterAlife_Tutor> monster = (n, a) =>
		{
			// Each monster stands 6 units from the origin at angle a from +z, with x = 6 sin a and
			// z = 6 cos a, so a = 0 is straight ahead; it is tagged Monster, starts inactive and
			// serves as its own MyCreateDieObject.
			GameObject g = Obj(n, null, 6 * (float)System.Math.Sin(a), 0, 6 * (float)System.Math.Cos(a), "Monster");
			g.SetActive(false);
			MonsterAlife_Tutor m = Add<MonsterAlife_Tutor>(g);
			m.MyTransform = g.transform; m.MyCreateDieObject = m;
			m.MyCollider = m.MySphereCollider = Add<SphereCollider>(g);
			return m;
		};
		for (int i = 1; i <= 8; i++)
		{
			// Angles run from (1 - 4.5) * 0.4 = -1.4 rad to 1.4 rad, about 80 degrees to each
			// side, in steps of 0.4 rad.
			MonsterAlife_Tutor m = monster("MonsterA" + i, (i - 4.5f) * 0.4f);
			typeof(Mission2).GetField("MonsterAS" + i).SetValue(m2, m);
			// Mission2 needs two fields per monster: MonsterAS plus the number for the script, and
			// MonsterA plus the number for its transform.
			typeof(Mission2).GetField("MonsterA" + i).SetValue(m2, m.transform);
		}
		m4.MonAScp = new MonsterAlife_Tutor[8];
		// Mission4's eight monsters span -1.05 to 1.05 rad, about 60 degrees to each side, in
		// steps of 0.3 rad.
		for (int i = 0; i < 8; i++) m4.MonAScp[i] = monster("MonsterA4_" + (i + 1), (i - 3.5f) * 0.3f);
		// The transform array keeps the same order as the script array.
		m4.MonATrans = System.Array.ConvertAll(m4.MonAScp, m => m.transform);

		// Mission3's drill, up in front of the captain.
		GameObject dr = Obj("Drill_Tutor", null, 0, 0, 4);
		dr.SetActive(false);
		// The drill starts inactive, gets a collider of radius 1 and reports to Mission3 through
		// Mis3Scp.
		DrillLife_Tutor drill = Add<DrillLife_Tutor>(dr);
		drill.MyTransform = dr.transform; drill.Mis3Scp = m3;
		(drill.MyCollider = Add<SphereCollider>(dr)).radius = 1;
		m3.DrillTrans = dr.transform; m3.MyDrillScript = drill;

		// Mission4's lightning carriers (the first one before him), its bolt, tank and speed motor.
		float[] cx = { 0, -3, 3, 0 }, cz = { 3, 3, 3, -3 };
		for (int i = 1; i <= 4; i++)
		{
			GameObject g = Obj("LightnCarrier" + i, null, cx[i - 1], 0, cz[i - 1]);
			LightnCarrier_Tutor l = Add<LightnCarrier_Tutor>(g);
			l.MyTransform = g.transform; l.MyScript = l; l.contactPar = Obj("contactPar", g.transform);
			Add<MeshRenderer>(g); Add<SphereCollider>(g);
			typeof(Mission4).GetField("LightnScp" + i).SetValue(m4, l);
		}
		// The bolt is parked 50 units below the origin.
		GameObject bolt = Obj("Lightning1", null, 0, -50);
		Add<MeshRenderer>(bolt); Add<SphereCollider>(bolt);
		m4.LightnTrans1 = bolt.transform;
		GameObject tank = Obj("Tank_Tutor"), spd = Obj("SpeedMotor_Tutor");
		// The tank and the speed motor start inactive, and each carries both its left and right
		// control scripts.
		tank.SetActive(false); spd.SetActive(false);
		m4.TankTransform = tank.transform; m4.TankLScp = Add<LeftTankControl>(tank); m4.TankRScp = Add<RightTankControl>(tank); m4.MyTankScript = Add<TankLife>(tank);
		Add<MeshRenderer>(spd);
		m4.SpdMtrTrans = spd.transform; m4.SpdMtrScp = Add<SpeedMotorLife>(spd); m4.SpdMtrLScp = Add<LeftBumperControl>(spd); m4.SpdMtrRScp = Add<RightBumperControl>(spd);

		// Fire: BulletManager's landmines are Laser_Effect triggers; the pools it fills but the
		// tutorial never fires are bare.
		BulletManager bm = Add<BulletManager>(Obj("BulletManager"));
		// Each bumper point doubles as the fire point on its side.
		bm.Bumper_LPub = bm.Fire_LPub = bl; bm.Bumper_RPub = bm.Fire_RPub = br; bm.BumperTransPub = cap.transform;
		foreach (string side in new[] { "left", "right" })
		{
			GameObject g = Prefab("Bullets/landmine_bullet_A/landmine_" + side, Obj("landmine_" + side, null, 0, 0, 0, "Laser_Effect"));
			testLandMine t = Add<testLandMine>(g);
			// The landmine script starts disabled and refers to itself, its own transform and its
			// own collider.
			t.enabled = false; t.MyTransform = g.transform; t.LandMineScript = t; t.thiscol = Add<SphereCollider>(g);
		}
		foreach (string p in "Bullets/landmine_bullet_A/spdmtr_landmine_left Captain_Weapon/D_Landmine monster_b/M_Landbomb monster_b/rocket_a_10 Captain_Weapon/Blackhole_Bomb Captain_Weapon/Storm_Bomb".Split(' '))
			Prefab(p, Obj(p.Substring(p.LastIndexOf('/') + 1)));
		Add<Blackhole_Manager>(Obj("Blackhole_Manager"));
		Add<ParticleManager>(Obj("ParticleManager"));
		foreach (string n in "LandmineExplosionSmallMonster Explosion_Rocket Explosion_RocketCBB Explosion_Blackhole Blood_MonsterA Blood_MonsterB Blood_MonsterC".Split(' '))
			Prefab("Particles/" + n, Obj(n));

		GameObject music = Obj("Music_InGame");
		// Unlike GameCore's music, these six sources get no clips.
		for (int i = 0; i < 6; i++) Add<AudioSource>(music);
		Add<Music_InGame>(music);
		Add<AudioSource>(Obj("SoundManager"));
		GameObject se = Obj("SoundEffect");
		Add<AudioSource>(se); Add<SoundEffect>(se);
		// GUI fields are filled last, after every explicit assignment; One finds the
		// RightJoystickControl added earlier.
		foreach (MonoBehaviour b in new MonoBehaviour[] { ui, mm, left, One<RightJoystickControl>(), banner.GetComponent<TankSelect_Tutor>() }) FillEmptyGuiFields(b);
		// Each lightning carrier gets its own hidden GUI children too.
		foreach (LightnCarrier_Tutor l in new[] { m4.LightnScp1, m4.LightnScp2, m4.LightnScp3, m4.LightnScp4 }) FillEmptyGuiFields(l);
	}
}
