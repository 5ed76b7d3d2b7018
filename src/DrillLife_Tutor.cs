using UnityEngine;

public partial class DrillLife_Tutor : TPObject
{
	public SphereCollider MyCollider;

	public SkinnedMeshRenderer MyRenderer;

	public Transform MyTransform;

	public DrillLife_Tutor MyScript;

	public MeshRenderer MyShadowRenderer;

	private string entercolname;

	private string exitcolname;

	private bool IsDead;

	private bool OnLaser;

	private int MyLife;

	public Animation MyAnimation;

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

	public DrillRadar MyRadarScp;

	public Mission3 Mis3Scp;

	private void Start()
	{
	}

	private void OnDisable()
	{
	}

	private void OnEnable()
	{
		 base.StartCoroutine(this.DigingEffect());
	}

	public void CheckPlanetEnergyLoss()
	{
		// Energy drops by one before the defender coroutine runs, so the coroutine already sees
		// the reduced value.
		Tutorial_PlanetEnergyScript.PlanetEnergy--;
		 base.StartCoroutine(this.SetDefender());
	}
}
