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
	}

	private void OnDisable()
	{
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

	private void SetDefender()
	{
	}

	public void StormBombAct()
	{
	}
}
