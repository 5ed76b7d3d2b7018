// gamemain, drill and items part: the captain's life, planets, items and their drops, the drill
// boss with its rockets and laser, and the end-of-game popups.
using UnityEngine;

public static partial class Scenes
{
	static partial void GameDrillItems()
	{
		// The captain (GameCore's): his life, the black-hole trigger, the pickup and armour
		// colliders, and the rocket launcher on his back with its rockets.
		GameObject cap = Named("Captain_Captain");
		BombCaptainLife life = Add<BombCaptainLife>(cap);
		Add<OnCollider_BlackholeBombTrigger>(cap);
		life.MyAnimation = cap.GetComponent<Animation>();
		Add<SphereCollider>(Obj("ItemDetect", cap.transform, 0, 0, 0, "ItemDetect")).radius = 1.5f;
		Add<SphereCollider>(Obj("BreakArmor", cap.transform, 0, 0, 0, "BreakArmor"));
		GameObject rl = Obj("RocketLauncher", cap.transform);
		RocketLauncherControl rlc = life.RLScp = Add<RocketLauncherControl>(rl);
		rlc.enabled = false;
		rlc.MyTransform = rl.transform;
		rlc.AttchTrans = cap.transform;
		rlc.CaptainAnimation = life.MyAnimation;
		rlc.MyRocketTrans = new Transform[4];
		rlc.MyRocketScp = new Rocket_CBB[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject r = Obj("RocketCBB" + i);
			Rocket_CBB rs = rlc.MyRocketScp[i] = Add<Rocket_CBB>(r);
			rs.MyTransform = rlc.MyRocketTrans[i] = r.transform;
			rs.RocketScript = rs;
			rs.MyCollider = Add<SphereCollider>(r);
			Add<AudioSource>(r);
			r.SetActive(false);
		}
		Gui("PlanetEnergy", 0.05f, 0.95f, 200, 10);
		// Planets lie in a row south of the landing place, 15 apart; the captain runs into them.
		float[] px = { 1, 2.5f, 4, 5 };
		for (int i = 0; i < 4; i++) Add<SphereCollider>(Obj("Planet" + i, null, px[i], 0, -8 - 15 * i, "Planet")).radius = 2;

		// Item drops: DropManager pools them from these prefabs. Each carries its item radar, whose
		// marker keeps to the screen's edges.
		Add<DropManager>(Obj("DropManager"));
		System.Func<string, GameObject> item = path =>
		{
			GameObject go = Prefab("Items/" + path, Obj(path));
			Add<SphereCollider>(go).radius = 1f;
			Add<MeshRenderer>(go);
			ItemRadar ir = Add<ItemRadar>(go);
			ir.MyTransform = go.transform;
			(ir.MyRadar = Gui(path + "Mark", 0, 0, 64, 64, go.transform)).enabled = false;
			ir.RadarXMin = 0; ir.RadarXMax = 960; ir.RadarYMin = 0; ir.RadarYMax = 704;
			return go;
		};
		GameObject sup = item("SupplyDrop");
		ItemSupplyDrop isd = Add<ItemSupplyDrop>(sup);
		isd.MyScript = isd; isd.MyTransform = sup.transform; isd.MyRadarScp = sup.GetComponent<ItemRadar>();
		GameObject bhb = item("BlackholeBombDrop");
		BlackholeBombDrop bd = Add<BlackholeBombDrop>(bhb);
		bd.MyBlackholeBombDrop = bd; bd.MyTransform = bhb.transform; bd.MyRadarScp = bhb.GetComponent<ItemRadar>();
		GameObject sb = item("StormBombDrop");
		Add<StormBombDrop>(sb).MyRadarScp = sb.GetComponent<ItemRadar>();
		GameObject rld = item("RocketLauncherDrop");
		rld.tag = "RocketLauncherDrop";
		RocketLauncherDrop rd = Add<RocketLauncherDrop>(rld);
		rd.MyDropScript = rd; rd.MyTransform = rld.transform; rd.MyRadarScp = rld.GetComponent<ItemRadar>();
		rd.LauncherScript = rlc; rd.RocketAmount = 10;
		GameObject lc = item("LightnCarrier");
		LightnCarrier lcs = Add<LightnCarrier>(lc);
		lcs.MyScript = lcs; lcs.MyTransform = lc.transform; lcs.MyRadarScp = lc.GetComponent<ItemRadar>();
		lcs.UI_CaptainScp = One<UI_Captain>();
		lcs.contactPar = Obj("contactPar", lc.transform);
		Add<Rigidbody>(lc); Add<AudioSource>(lc);
		ShowItemText st = One<ShowItemText>();
		st.ItemText = Text("ItemText", 0, 0, "Blaster Power Up", st.transform);

		// The drill pool (three drills, each with its rocket launcher and laser) and what brings
		// the drill in at one of MonsterManager_Pre's drill spawn places.
		Drill_BossAppear ap = Add<Drill_BossAppear>(Obj("Drill_BossAppear"));
		ap.Drills = new DrillLife[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject d = Obj("Drill" + i, null, 0, 0, 0, "Monster");
			DrillLife dl = ap.Drills[i] = Add<DrillLife>(d);
			Drill_Boss db = Add<Drill_Boss>(d);
			dl.MyScript = dl; db.MyScript = db;
			dl.MyTransform = d.transform;
			dl.MyCollider = Add<SphereCollider>(d);
			dl.MyCollider.radius = 3f;
			dl.MyAnimation = Add<Animation>(d);
			GameObject mesh = Obj("DrillMesh", d.transform);
			DrillRadar dr = Add<DrillRadar>(mesh);
			dr.MySkinRenderer = Add<SkinnedMeshRenderer>(mesh);
			dr.MyTransform = d.transform;
			dl.MyRadar = dr.MyRadar = Gui("DrillMark", 0, 0, 64, 64, mesh.transform);
			dl.MyWarning = dr.MyWarning = Gui("DrillWarning", 0.5f, 0.8f, 256, 64);
			dl.MyDrillRipple = dr.MyDrillRipple = Gui("DrillRipple", 0.5f, 0.5f, 128, 128);
			dr.MyRadar.enabled = dr.MyWarning.enabled = dr.MyDrillRipple.enabled = false;
			dr.RadarXMin = 0; dr.RadarXMax = 960; dr.RadarYMin = 0; dr.RadarYMax = 704;
			GameObject boss = Obj("DrillRockets", d.transform, 0, 5, 0);
			BossLife bl = Add<BossLife>(boss);
			bl.MyTransform = boss.transform;
			bl.MyRocketTrans = new Transform[2];
			bl.MyRocketAScp = new RocketA_Boss[2];
			for (int k = 0; k < 2; k++)
			{
				GameObject r = Obj("RocketA" + k, boss.transform);
				RocketA_Boss ra = bl.MyRocketAScp[k] = Add<RocketA_Boss>(r);
				ra.MyScp = ra; ra.MyTransform = bl.MyRocketTrans[k] = r.transform;
				Add<SphereCollider>(r); Add<AudioSource>(r);
				r.SetActive(false);
			}
			GameObject laser = Obj("DrillLaser", d.transform, 0, 5, 0);
			Add<ParticleEmitter>(laser);
			Add<Laser_Boss>(laser).MyTransform = laser.transform;
			Add<Particle_Laser_Dec>(laser).MyTransform = laser.transform;
			Add<Particle_Drill_LaserUp>(laser).MyTransform = laser.transform;
			Particle_Laser_Hit lh = Add<Particle_Laser_Hit>(laser);
			lh.MyScript = lh; lh.MyTransform = laser.transform;
			d.SetActive(false);
		}

		// The end: the play time that hides, the achievement popup, the kill-count message and
		// the black hole that swallows the captain.
		Add<InGameStage_Time>(Text("StageTime", 0.5f, 0.9f).gameObject);
		Add<Achievement_PopUpA>(Obj("AchievementPopUp")).PopUpText = Text("PopUpText", 0.5f, 0.3f);
		Prefab("UI/PopUpTextMesh", Text("PopUpTextMesh", 0, 0).gameObject).GetComponent<GUIText>().pixelOffset = new Vector2(512, 384);
		Prefab("Effect/BlackHole", Obj("BlackHole"));
		Prefab("Boss01/Rocket/FireRing", Obj("FireRing"));
	}

	static partial void GameDrillItemsLink()
	{
		BombCaptainLife life = One<BombCaptainLife>();
		life.LeftJoystickScript = One<LeftJoystickControl>();
		life.RightJoystickScript = One<RightJoystickControl>();
	}
}
