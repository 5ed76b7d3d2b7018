// gamemain's pads, shots and monsters: the two pads' scripts (JoystickMove, JoystickShot), the
// captain's run and launch points, BulletManager and ParticleManager with their pooled prefabs,
// the bombs, MonsterManager_Pre with the monster prefabs, and the objects they look up by name.
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A pooled prefab, registered by path and named after its last part.</summary>
	static GameObject Pooled(string path, string tag = null, float radius = 0)
	{
		// The object is named after the path's last segment, so "Monsters/MonsterA" becomes
		// "MonsterA"; a path without '/' gives LastIndexOf -1, and +1 keeps the whole path.
		GameObject go = Prefab(path, Obj(path.Substring(path.LastIndexOf('/') + 1), null, 0, 0, 0, tag));
		// With the default radius of 0, no collider is added.
		if (radius > 0) Add<SphereCollider>(go).radius = radius;
		return go;
	}

	/// <summary>A script whose self links, MyTransform, MyPlane and collider are its object's; hidden
	/// GUITextures; the main camera. Emitters and the like stay placeholders.</summary>
	static T Script<T>(GameObject go) where T : MonoBehaviour
	{
		T s = Add<T>(go);
		// The first matching test wins for each public field. A Collider-typed field is filled
		// only when the object already has a collider, because IsInstanceOfType returns false for
		// null.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(T)) f.SetValue(s, s);
			else if (f.Name == "MyTransform") f.SetValue(s, go.transform);
			else if (f.Name == "MyPlane") f.SetValue(s, Obj("MyPlane", go.transform).transform);
			else if (f.FieldType.IsInstanceOfType(go.GetComponent<Collider>())) f.SetValue(s, go.GetComponent<Collider>());
			else if (f.FieldType == typeof(Camera)) f.SetValue(s, Camera.main);
		FillEmptyGuiFields(s);
		return s;
	}

	/// <summary>A monster prefab (stored inactive, tagged Monster): its body carries the radar and the
	/// renderer the camera sees; child 2 is its caption; the links of its script are set by type.</summary>
	static T Monster<T>(string name, int boolIndex) where T : MonoBehaviour
	{
		// Pooled adds a radius 2 SphereCollider before the Collider test in Script runs, so a
		// collider field on the monster script can be linked.
		GameObject go = Pooled("Monsters/" + name, "Monster", 2);
		go.SetActive(false);
		Animation anim = Add<Animation>(go);
		Add<AudioSource>(go);
		Add<A_MonsterEvent>(go);
		GameObject body = Obj("Body", go.transform);
		MeshRenderer shadow = Add<MeshRenderer>(Obj("Shadow", go.transform));
		// Body, Shadow and Caption are created in this order on a root that has no children yet,
		// which makes Caption child index 2. Reordering these three lines would move it.
		Obj("Caption", go.transform);
		MonsterRadar radar = Add<MonsterRadar>(body);
		radar.MySkinRenderer = Add<SkinnedMeshRenderer>(body);
		radar.MyTransform = go.transform;
		radar.MyRadar = Gui(name + "Radar", 0, 0, 32, 32, go.transform);
		radar.RadarXMax = 992;
		radar.RadarYMax = 736;
		// Script runs first. The loop below only overrides fields it recognises; any other field
		// gets null and is skipped, keeping Script's value.
		T m = Script<T>(go);
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			// Every Animation-typed field receives the root's Animation, not only one with a
			// particular name.
			object v = f.Name == "BoolIndex" ? boolIndex : f.Name == "MyShadow" ? shadow.transform : f.Name == "MyShadowRenderer" ? shadow
				: f.Name == "MyRadar" ? radar.MyRadar : f.FieldType == typeof(Animation) ? anim : null;
			if (v != null) f.SetValue(m, v);
		}
		return m;
	}

	static partial void GameMonsters()
	{
		Transform cap = Named("Captain_Captain").transform;
		JoystickCode pal = Add<JoystickCode_Pal>(cap.gameObject);
		pal.MyTransform = cap;
		pal.enabled = false;
		LeftJoystickControl left = Add<LeftJoystickControl>(Obj("JoystickMove"));
		left.MyTransform = left.ChaseCenter = cap;
		left.MyRigidbody = cap.rigidbody;
		left.CaptainAnimation = cap.GetComponent<Animation>();
		RightJoystickControl right = Script<RightJoystickControl>(Obj("JoystickShot"));
		right.CaptainAnimation = left.CaptainAnimation;
		right.ModeSetting = new Transform[3];
		// Each pass overwrites MyScrollBar, so after the loop it holds ModeSetting3 with
		// AttackMode 3, while ModeSetting keeps all three buttons at indices 0..2.
		for (int i = 0; i < 3; i++)
		{
			right.MyScrollBar = Add<RightFireModeControl>(Obj("ModeSetting" + (i + 1), right.transform));
			right.MyScrollBar.AttackMode = i + 1;
			right.ModeSetting[i] = right.MyScrollBar.transform;
		}

		// BulletManager: the launch points on the captain, the shot and bomb prefabs.
		BulletManager bullets = Add<BulletManager>(Obj("BulletManager"));
		// Launch points are local to the captain: the fire points sit 3 to each side and 3 ahead,
		// the bumpers 3 to each side, and BumperTrans 3 behind.
		bullets.Fire_RPub = Obj("Fire_R", cap, 3, 0, 3).transform;
		bullets.Fire_LPub = Obj("Fire_L", cap, -3, 0, 3).transform;
		bullets.Bumper_RPub = Obj("Bumper_R", cap, 3, 0, 0).transform;
		bullets.Bumper_LPub = Obj("Bumper_L", cap, -3, 0, 0).transform;
		bullets.BumperTransPub = Obj("BumperTrans", cap, 0, 0, -3).transform;
		foreach (string side in new[] { "left", "right" })
			Script<testLandMine>(Pooled("Bullets/landmine_bullet_A/landmine_" + side, "Laser", 2)).enabled = false;
		GameObject spd = Pooled("Bullets/landmine_bullet_A/spdmtr_landmine_left", "Laser", 2);
		Add<Rigidbody>(spd);
		Script<Bullet_SpdMtr>(spd);
		GameObject mineD = Pooled("Captain_Weapon/D_Landmine", null, 2);
		Add<MeshRenderer>(mineD);
		Script<LandMineD>(mineD);
		Script<LandBomb>(Pooled("monster_b/M_Landbomb", null, 2));
		Script<TestRocketChase>(Pooled("monster_b/rocket_a_10", null, 1));
		GameObject bh = Pooled("Captain_Weapon/Blackhole_Bomb", "Laser", 30);
		Add<AudioSource>(bh);
		BlackholeBomb bomb = Script<BlackholeBomb>(bh);
		bomb.MyExpParticle0 = Add<LandmineExplosion>(Obj("Smoke0", bh.transform));
		bomb.MyExpParticle1 = Add<LandmineExplosion>(Obj("Smoke1", bh.transform));
		bomb.MyExpParticle2 = Add<LandmineExplosion>(Obj("Smoke2", bh.transform));
		bomb.Fire_Prefab = Prefab("Captain_Weapon/Blackhole_Fire", Obj("Blackhole_Fire"));
		GameObject sb = Pooled("Captain_Weapon/Storm_Bomb");
		Add<AudioSource>(sb);
		StormBomb storm = Script<StormBomb>(sb);
		storm.MyMeshRenderer = Add<MeshRenderer>(sb);
		GameObject explo = Obj("Explosion_StormBomb", sb.transform);
		Add<AudioSource>(explo);
		storm.MyExplo1 = Script<Explosion_StormBomb>(explo);
		// The explosion's scripts are attached before the child is deactivated, so they are built
		// in the prefab but start inactive.
		explo.SetActive(false);
		Add<TPCode>(Obj("TPCode"));
		Add<Blackhole_Manager>(Obj("Blackhole_Manager"));

		// ParticleManager: its pools' prefabs. The landmine blast harms monsters (by name C to E, by tag A).
		Add<ParticleManager>(Obj("ParticleManager"));
		Script<LandmineExplosion>(Pooled("Particles/LandmineExplosionSmallMonster", "Laser", 6));
		Script<Explosion_Rocket>(Pooled("Particles/Explosion_Rocket"));
		Script<Explosion_Rocket>(Pooled("Particles/Explosion_RocketCBB"));
		GameObject bhx = Pooled("Particles/Explosion_Blackhole");
		Add<AudioSource>(bhx);
		Explosion_Blackhole bhe = Script<Explosion_Blackhole>(bhx);
		Explosion_Blackhole_Wind[] winds = new Explosion_Blackhole_Wind[3];
		for (int i = 0; i < 3; i++)
		{
			// Angles step by 2.1 radians, about a third of a turn, around a radius of 20. This
			// puts the winds near (20,0,0), (-10.1,0,17.3) and (-9.8,0,-17.4).
			winds[i] = Script<Explosion_Blackhole_Wind>(Obj("Wind" + i, bhx.transform, (float)(20 * System.Math.Cos(i * 2.1)), 0, (float)(20 * System.Math.Sin(i * 2.1))));
			winds[i].BHCenter = bhx.transform;
		}
		bhe.MyWind1 = winds[0]; bhe.MyWind2 = winds[1]; bhe.MyWind3 = winds[2];
		// The loop iterates the string's characters, building Blood_MonsterA, B and C, and all
		// three use the Blood_MonsterA script.
		foreach (char k in "ABC") Script<Blood_MonsterA>(Pooled("Particles/Blood_Monster" + k));

		// MonsterManager_Pre and its monsters A to E; E guards facing the captain and has three blasts.
		MonsterManager_Pre manager = Add<MonsterManager_Pre>(Obj("MonsterManager_Pre"));
		manager.targetCaptainPub = cap;
		manager.DrillSpawnPosition = new Transform[8];
		// Eight points at 0.785-radian (roughly 45 degree) steps on a circle of radius 120; for
		// example, i = 2 lands near (0.1, 0, 120).
		for (int i = 0; i < 8; i++) manager.DrillSpawnPosition[i] = Obj("DrillSpawn" + i, manager.transform, (float)(120 * System.Math.Cos(i * 0.785)), 0, (float)(120 * System.Math.Sin(i * 0.785))).transform;
		Monster<MonsterLife_Pre>("MonsterA", 2);
		Monster<MonsterBLife_Pre>("MonsterB", 0);
		Monster<MonsterCLife_Pre>("MonsterC", 3);
		Monster<MonsterDLife_Pre>("MonsterD", 4);
		MonsterELife_Pre e = Monster<MonsterELife_Pre>("MonsterE", 5);
		e.MyExpParticle0 = Add<LandmineExplosion>(Obj("Blast0", e.transform));
		e.MyExpParticle1 = Add<LandmineExplosion>(Obj("Blast1", e.transform));
		e.MyExpParticle2 = Add<LandmineExplosion>(Obj("Blast2", e.transform));
		e.MyAttackScript = Script<MonsterEAttackMode>(Obj("AttackMode", e.transform));
		e.MyGuardScript = Script<MonsterEGuardMode>(Obj("GuardMode", e.transform));
		// Script set each mode script's MyTransform to its own child object; this points both back
		// at the monster's root.
		e.MyAttackScript.MyTransform = e.MyGuardScript.MyTransform = e.transform;
		e.MyAttackScript.MyMainScp = e.MyGuardScript.MyMainScp = e;
		e.MyGuardScript.TargetTransform = cap;
		Add<StormEffectGenerator>(Obj("PlayerStormGenerator"));
		Add<BlueReflectAnim>(Obj("Monster6_Player_Dead(Clone)")).gameObject.AddComponent<MeshRenderer>();
	}

	/// <summary>
	/// Runs after every gamemain part has been built, so One can find TankLife and SpeedMotorLife,
	/// which GameTank creates only after GameMonsters.
	/// </summary>
	static partial void GameMonstersLink()
	{
		UI_Captain ui = One<UI_Captain>();
		RightJoystickControl right = One<RightJoystickControl>();
		// All three pad fields share the same GUI object from UI_Captain.
		right.ContGuiobj = right.RightActiveJoystick = right.MachineGunScrollView = ui.RightGUI;
		LeftJoystickControl left = One<LeftJoystickControl>();
		left.ContGuiobj = ui.LeftGUI;
		left.PlayerShadow = One<PlayerDown>().PlayerShadow.transform;
		MonsterManager_Pre manager = One<MonsterManager_Pre>();
		manager.targetTankPub = One<TankLife>().transform;
		manager.targetBumperPub = One<SpeedMotorLife>().transform;
	}
}
