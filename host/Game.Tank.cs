// gamemain's vehicles: the call buttons (TankSelect), the tank, the speed motor, the two
// satellites, and the tooltip, dash and satellite-manager objects they use.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>A landing light: a particle line that grows and shrinks back (LandingLight).</summary>
	static LandingLight Landing(string name, Transform parent)
	{
		GameObject go = Obj(name, parent);
		Add<ParticleEmitter>(go);
		LandingLight l = Add<LandingLight>(go);
		l.MyTransform = go.transform;
		l.zigs = 10; l.RangeFactor = 10; l.ParticleGrow = l.ParticleShrink = 20;
		return l;
	}

	/// <summary>A radar marker, hidden until its vehicle is out and off screen.</summary>
	static GUITexture RadarMarker(string name)
	{
		GUITexture g = Gui(name, 0.5f, 0.5f, 24, 25);
		g.pixelInset = new Rect(0, 0, 24, 25);
		g.enabled = false;
		return g;
	}

	static partial void GameTank()
	{
		Engine.RegisterResource("!!SOUND/C_SOUND/Col", new AudioClip("Col"));
		Add<TankDash>(Obj("TankDash"));
		ToolTip tip = Add<ToolTip>(Obj("ToolTip"));
		(tip.MyTip = Gui("ToolTipTip", 0.5f, 0.3f, 256, 64, tip.transform)).enabled = false;

		// The call buttons, children 0..2 as BattleOptionManager.ButtonState's slots; the names end in
		// the slot number, as the select screen's touch colliders do.
		GameObject panel = Obj("TankSelectPanel");
		TankSelect select = Add<TankSelect>(panel);
		Add<ModelEffectCreate>(panel);
		select.GUISeigeTank = Gui("Call_0", 0.8f, 0.95f, 64, 64, panel.transform);
		select.GUIBumper = Gui("Call_1", 0.72f, 0.95f, 64, 64, panel.transform);
		select.GUISatellite = Gui("Call_2", 0.64f, 0.95f, 64, 64, panel.transform);

		// The tank: lands (TankSpawn, TankDown), lights, radar marker, left pad turret, right pad laser.
		GameObject tank = Obj("Tank");
		TankLife life = Add<TankLife>(tank);
		Add<TankHandler>(tank); Add<ModelEffectCreate>(tank);
		TankDown down = Add<TankDown>(tank);
		TankSpawn spawn = select.TankSpawnScp = Add<TankSpawn>(tank);
		TankRadar radar = life.MyRadar = Add<TankRadar>(tank);
		LeftTankControl left = Add<LeftTankControl>(tank);
		RightTankControl right = Add<RightTankControl>(tank);
		down.MyScript = down; spawn.MyScript = spawn;
		down.MyTransform = spawn.MyTransform = left.MyTransform = tank.transform;
		life.MyRenderer = radar.MyRenderer = Add<SkinnedMeshRenderer>(Obj("TankModel", tank.transform));
		left.ChaseCenter = Obj("TankTurret", tank.transform).transform;
		// The laser: a beam ahead of the turret that hurts monsters as the captain's laser-tagged shots do.
		GameObject beam = Obj("MyLaserCollider", left.ChaseCenter, 0, 0, 20, "Laser");
		beam.transform.localScale = new Vector3(4, 8, 40);
		right.MyLaserCollider = Add<BoxCollider>(beam);
		down.MyLandingLight = Landing("LandingLight", tank.transform);
		down.LandingLightTrans = down.MyLandingLight.transform;
		GameObject tl = Obj("TankLight", tank.transform);
		Add<ParticleEmitter>(tl); Add<TankLight>(tl).RangeFactor = 10;
		radar.MyRadar = RadarMarker("TankRadarIcon");
		Add<SphereCollider>(Obj("-----FrontTankLife-----", tank.transform)).radius = 2;

		// The speed motor: lands (SpeedMotorDown), radar marker, bumper pads, fire detectors.
		GameObject motor = Obj("SpeedMotor");
		SpeedMotorLife mlife = Add<SpeedMotorLife>(motor);
		SpeedMotorDown mdown = select.SpdMtrDownScp = Add<SpeedMotorDown>(motor);
		Add<ModelEffectCreate>(motor);
		SpeedMotorRadar mradar = mlife.MyRadar = Add<SpeedMotorRadar>(motor);
		mdown.MyScript = mdown; mdown.MyTransform = motor.transform;
		mradar.MyRenderer = Add<SkinnedMeshRenderer>(Obj("SpeedMotorModel", motor.transform));
		mdown.MyLandingLight = Landing("LandingLight", Obj("RktLch_Sight", motor.transform).transform);
		mdown.LandingLightTrans = mdown.MyLandingLight.transform;
		GameObject lb = Obj("LeftBumper", motor.transform);
		Add<MeshRenderer>(lb); Add<Animation>(lb);
		Add<LeftBumperControl>(lb).MyTransform = lb.transform;
		GameObject rb = Obj("RightBumper", motor.transform);
		Add<AudioSource>(rb);
		Add<RightBumperControl>(rb).MyTransform = rb.transform;
		GameObject d1 = Obj("SpdMtrFirDet1", motor.transform, 0, 0, 1), d2 = Obj("SpdMtrFirDet2", motor.transform, 0, 0, -1);
		Add<SphereCollider>(d1); Add<SphereCollider>(d2);
		Add<SpdMtrFirDet1>(d1).FireR = Add<FireRing>(Obj("FireRing", d1.transform)).transform;
		Add<SpdMtrFirDet2>(d2).FireR = Add<FireRing>(Obj("FireRing", d2.transform)).transform;
		mradar.MyRadar = RadarMarker("SpeedMotorRadarIcon");
		Add<SphereCollider>(Obj("-----SpeedMotorLife-----", motor.transform)).radius = 2;

		// The satellites, turned by the satellite manager (TotalGame).
		TotalGame total = Add<TotalGame>(Obj("TotalGame"));
		total.SatLitManagerScp = total;
		SatelliteALife[] sats = new SatelliteALife[2];
		SelfRotate[] rots = new SelfRotate[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject s = Obj("Satellite" + "AB"[i]);
			SatelliteALife sat = sats[i] = Add<SatelliteALife>(s);
			sat.MyScript = sat; sat.MyTransform = s.transform; sat.MyCollider = Add<SphereCollider>(s); sat.Speed = 1;
			rots[i] = Add<SelfRotate>(s);
			s.SetActive(false);
		}
		select.SatLitScpA = sats[0]; select.SatLitScpB = sats[1];
		total.SatLitScpARot = rots[0]; total.SatLitScpBRot = rots[1];
		tank.SetActive(false); motor.SetActive(false);
	}

	static partial void GameTankLink()
	{
		UI_Captain ui = One<UI_Captain>();
		TankSelect select = One<TankSelect>();
		select.MainCamera = Named("Main Camera").GetComponent<Camera>();
		select.UI_CaptainScp = ui;
		select.TankSelectGUI = One<TankLife>().TankSelectGUI = One<SpeedMotorLife>().TankSelectGUI = ui.TankSelectGUI;
		select.SatLitScpA.TargetTransform = select.SatLitScpB.TargetTransform = Named("Captain_Captain").transform;
		One<RightTankControl>().FirePad = One<RightBumperControl>().FirePad = ui.RightGUI;
		One<RightTankControl>().LaserEnergyBar = Named("LaserEnergy").guiTexture;

		BombCaptainLife cap = One<BombCaptainLife>();
		cap.TankScript = One<TankLife>();
		cap.SpdMtrScp = One<SpeedMotorLife>();
		cap.LeftTankScript = One<LeftTankControl>();
		cap.RightTankScript = One<RightTankControl>();
		cap.LftSpdMtrScp = One<LeftBumperControl>();
		cap.RgtSpdMtrScp = One<RightBumperControl>();
		cap.TankTransform = cap.TankScript.transform;
	}
}
