using UnityEngine;

public partial class Drill_Boss : MonoBehaviour
{
	public int BoolIndex;

	private bool IsDead;

	public InGame_ShowAndUpdateScore ShowScoreScript;

	public InGame_ShowHomeAndRetry ShowEndButtonScript;

	private bool OnLaser;

	private int PlanetEnergyDrain;

	public Drill_Boss MyScript;

	private void Start()
	{
	}

	private void OnEnable()
	{
		 base.StartCoroutine(this.DigingEffect());
	}

	public void CheckPlanetEnergyLoss()
	{
		// Reaching the planet saves the energy flag and sets energy to 1 at once, so the value
		// holds even if the game exits straight after.
		TPScore.IsPlanetEnergy = true;
		TPScore.PlanetEnergy = 1;
		TPScore.SaveOnExit();
	}

	private void OnTriggerEnter(Collider col)
	{
		// Triggers count only once Ap has reached zero or below; until then all contacts are
		// ignored.
		if (Drill_BossAppear.Ap <= 0f)
		{
			// Returns when the boss is dead, collisions are disabled, or the collider is tagged
			// "MonsterA".
			if (this.IsDead || Captain.IsCollDisable || col.tag == "MonsterA")
			{
				return;
			}
			// Past this check, only colliders tagged "Laser" go on.
			if (col.tag != "Laser")
			{
				return;
			}
			// Each laser hit costs the drill 1% of its full life.
			SendMessage("Hit", MonsterManager_Pre.DrillDefaultLife / 100);
		}
	}

	/// <summary>
	/// The drill digs for a minute; if it is still there then, it has reached the planet.
	/// </summary>
	private System.Collections.IEnumerator DigingEffect()
	{
		yield return new WaitForSeconds(60f);
		CheckPlanetEnergyLoss();
	}

	/// <summary>
	/// Deactivates rather than destroys, so the object can be reused from a pool.
	/// </summary>
	private void MyRecycle()
	{
		base.gameObject.SetActive(false);
	}
}
