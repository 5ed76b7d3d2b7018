using System.Collections;
using UnityEngine;

public partial class DrillLife : TPObject
{
	public Transform DefendSphere0;

	public Transform DefendSphere1;

	public Transform DefendSphere2;

	public SphereCollider MyCollider;

	public Transform MyTransform;

	public DrillLife MyScript;

	public MeshRenderer MyShadowRenderer;

	private bool IsDead;

	/// <summary>
	/// These static arrays are shared by every drill, so all instances see the same item pools.
	/// </summary>
	public static Transform[] ItemStormBomb;

	public static Transform[] ItemBlackholeBomb = null;

	public static BlackholeBombDrop[] MyBlackholeBombDrop;

	public static StormBombDrop[] MyStormBombDrop;

	private bool OnLaser;

	public int BoolIndex;

	public Transform[] MonsterETrans;

	public MonsterELife_Pre[] MonsterEScripts;

	public static ItemSupplyDrop[] ItemSupplyDropScript;

	public static Transform[] ItemSupplyDropTransform;

	private bool IsDropSupply;

	private bool IsDropBHB;

	private bool IsDropSB;

	public InGame_ShowAndUpdateScore ShowScoreScript;

	public InGame_ShowHomeAndRetry ShowEndButtonScript;

	public Animation MyAnimation;

	public ParticleEmitter MyLaserHitEmitter1;

	public ParticleEmitter MyLaserHitEmitter2;

	public SphereCollider MyExplosionCollider;

	public Transform MyExplosionTransform;

	public ParticleEmitter MyFlashEmitter;

	public ParticleAnimator MyFlashAnimator;

	public ParticleRenderer MyFlashRenderer;

	public ParticleEmitter MyExplosionEmitter1;

	public ParticleEmitter MyExplosionEmitter2;

	public ParticleEmitter MyExplosionEmitter3;

	public ParticleEmitter MyDigEmitter;

	public ParticleEmitter MyReleaseEmitter;

	private int PlanetEnergyDrain;

	private string Drill = "Drill";

	private int SpawnPosIndex;

	public GUITexture MyDrillRipple;

	public GUITexture MyWarning;

	private DrillRadar MyRadarScp;

	public GUITexture MyRadar;

	private GameObject MonGObj;

	private Transform TempTrans;

	private GameObject TempGObj;

	private void Start()
	{
		PlanetEnergyDrain = 2 + GameControl.CurrentGameMode;
		ItemSupplyDropTransform = DropManager.HeartTrans;
		ItemBlackholeBomb = DropManager.BlackholeBombTrans;
		ItemStormBomb = DropManager.StormBombTrans;
		MonsterETrans = MonsterManager_Pre.MonsterETrans;
	}

	private void OnDisable()
	{
		MyDigEmitter.emit = false;
		MonsterManager_Pre.DrillRadarOn[BoolIndex] = false;
		MonsterManager_Pre.DrillSpawnPositionActive[SpawnPosIndex] = false;
	}

	private void OnEnable()
	{
		 // Digging effects restart on each enable, because pooled drills are re-enabled rather
		 // than created anew.
		 base.StartCoroutine(this.DigingEffect());
	}

	public void CheckPlanetEnergyLoss()
	{
		 // Planet energy loss is handled entirely by SetDefender; this method only forwards to it.
		 this.SetDefender();
	}

	/// <summary>
	/// Each dig drains the planet energy by PlanetEnergyDrain and calls up one more guard (a monster
	/// E of the manager's pool that is not out) at the drill's defend spheres.
	/// </summary>
	private void SetDefender()
	{
		TankLife.DrainEnergy(PlanetEnergyDrain);

		Transform[] spheres = { DefendSphere0, DefendSphere1, DefendSphere2 };
		for (int i = 0; i < MonsterETrans.Length; i++)
		{
			if (MonsterETrans[i].gameObject.activeSelf) continue;
			MonsterETrans[i].position = spheres[i % 3].position;
			MonsterETrans[i].gameObject.SetActive(true);
			return;
		}
	}

	/// <summary>
	/// A storm bomb takes a quarter of the drill's full life.
	/// </summary>
	public void StormBombAct()
	{
		Hit(MonsterManager_Pre.DrillDefaultLife / 4);
	}

	/// <summary>
	/// Damage from fire (Drill_Boss passes on the laser hits) and bombs; the drill dies at zero.
	/// </summary>
	public void Hit(int damage)
	{
		if (IsDead) return;
		MyLaserHitEmitter1.Emit();
		MyLaserHitEmitter2.Emit();
		MonsterManager_Pre.Drilllife[BoolIndex] -= damage;
		if (MonsterManager_Pre.Drilllife[BoolIndex] <= 0) StartCoroutine(DrillDead());
	}

	/// <summary>
	/// The drill digs in with full life and its radar on, then drains the planet every 2 s.
	/// </summary>
	private IEnumerator DigingEffect()
	{
		IsDead = false;
		SpawnPosIndex = MonsterManager_Pre.DrillPosIndex[BoolIndex];
		MonsterManager_Pre.Drilllife[BoolIndex] = MonsterManager_Pre.DrillDefaultLife;
		MonsterManager_Pre.DrillRadarOn[BoolIndex] = true;
		MyRadarScp = GetComponentInChildren<DrillRadar>();
		MyRadarScp.IsActive = true;
		MyRadarScp.enabled = true;
		MyRadarScp.MySkinRenderer.enabled = true;
		MyCollider.enabled = true;
		MyShadowRenderer.enabled = true;
		MyAnimation.Play(Drill);
		MyDigEmitter.emit = true;
		while (true)
		{
			yield return new WaitForSeconds(2f);
			if (IsDead) yield break;
			CheckPlanetEnergyLoss();
		}
	}

	/// <summary>
	/// The drill blows up, counts as the first boss kill and one more drill (saved), drops a
	/// supply, a black-hole bomb and a storm bomb, and is gone a second later.
	/// </summary>
	private IEnumerator DrillDead()
	{
		IsDead = true;
		MyCollider.enabled = false;
		MyShadowRenderer.enabled = false;
		MyDigEmitter.emit = false;
		MyRadarScp.IsActive = false;
		MyRadarScp.enabled = false;
		MyRadarScp.MySkinRenderer.enabled = false;
		MyExplosionTransform.position = MyTransform.position;
		MyExplosionCollider.enabled = true;
		MyFlashEmitter.Emit();
		MyExplosionEmitter1.Emit();
		MyExplosionEmitter2.Emit();
		MyExplosionEmitter3.Emit();
		MyReleaseEmitter.Emit();

		Kill_MobControl.FBossAKillYN = true;
		MonsterManager_Pre.DrillIndex++;
		TPPlayerPrefs.SetInt("DrillCount", "Save", MonsterManager_Pre.DrillIndex);
		DropManager.Drop(ItemSupplyDropTransform, MyTransform.position + new Vector3(-2f, 0f, 0f));
		DropManager.Drop(ItemBlackholeBomb, MyTransform.position);
		DropManager.Drop(ItemStormBomb, MyTransform.position + new Vector3(2f, 0f, 0f));

		yield return new WaitForSeconds(1f);
		MyExplosionCollider.enabled = false;
		gameObject.SetActive(false);
	}
}
