using UnityEngine;
using System.Collections;

public partial class DrillLife_Tutor : TPObject
{
	public SphereCollider MyCollider;

	public SkinnedMeshRenderer MyRenderer;

	public Transform MyTransform;

	public DrillLife_Tutor MyScript;

	public MeshRenderer MyShadowRenderer;

	private string entercoltag;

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

	/// <summary>
	/// Each laser hit flashes the drill and takes one life. The last one blows it up, and Mission3
	/// clears and hands over.
	/// </summary>
	private void OnTriggerEnter(Collider col)
	{
		entercoltag = col.gameObject.tag;
		if (entercoltag == "Laser_Effect" && IsDead == false)
		{
			MyFlashEmitter.Emit();
			MyLife--;
			if (MyLife <= 0)
			{
				IsDead = true;
				MyCollider.enabled = false;
				MyRenderer.enabled = false;
				MyShadowRenderer.enabled = false;
				MyDigEmitter.emit = false;
				MyExplosionEmitter1.emit = true;
				MyExplosionEmitter2.emit = true;
				MyExplosionEmitter3.emit = true;
				Mis3Scp.ClearObject();
			}
		}
	}

	/// <summary>
	/// While the drill lives it digs, and drains a unit of planet energy every second.
	/// </summary>
	private IEnumerator DigingEffect()
	{
		MyAnimation.Play(Drill);
		MyDigEmitter.emit = true;
		while (IsDead == false)
		{
			yield return new WaitForSeconds(1);
			CheckPlanetEnergyLoss();
		}
	}

	/// <summary>
	/// The release effect puffs for half a second with each drain.
	/// </summary>
	private IEnumerator SetDefender()
	{
		MyReleaseEmitter.emit = true;
		yield return new WaitForSeconds(0.5f);
		MyReleaseEmitter.emit = false;
	}

	private void OnDisable()
	{
	}

	private void OnEnable()
	{
		// Ten laser hits bring the tutorial drill down.
		MyLife = 10;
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
