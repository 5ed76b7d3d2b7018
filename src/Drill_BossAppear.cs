using UnityEngine;

/// <summary>
/// Brings the drill boss in. When the kills reach the drill threshold the game state becomes
/// OnPrepareDrill; the next drill of the pool then digs in at one of the manager's drill spawn
/// positions, and the state moves on to OnDrill. Ap counts down the seconds the drill takes to
/// appear; until it reaches zero the drill cannot be hit.
/// </summary>
public class Drill_BossAppear : MonoBehaviour
{
	public static float Ap;

	public float AppearTime = 3f;

	public DrillLife[] Drills;

	private MonsterManager_Pre Manager;

	private void Start()
	{
		Manager = (MonsterManager_Pre)FindObjectOfType(typeof(MonsterManager_Pre));
		for (int i = 0; i < Drills.Length; i++)
		{
			Drills[i].BoolIndex = i;
			MonsterManager_Pre.DrillScripts[i] = Drills[i];
			MonsterManager_Pre.DrillGobj[i] = Drills[i].gameObject;
			MonsterManager_Pre.DrillTrans[i] = Drills[i].transform;
		}
	}

	private void Update()
	{
		if (Ap > 0f) Ap -= Time.deltaTime;
		if (GameControl.CurrentGameState != Constants.GAME_STATE_ON_PREPARE_DRILL) return;
		GameControl.CurrentGameState = "OnDrill";

		int index = MonsterManager_Pre.DrillSetIndex % Drills.Length;
		MonsterManager_Pre.DrillSetIndex++;
		int pos = Random.Range(0, Manager.DrillSpawnPosition.Length);
		MonsterManager_Pre.DrillPosIndex[index] = pos;
		MonsterManager_Pre.DrillSpawnPositionActive[pos] = true;
		Drills[index].transform.position = Manager.DrillSpawnPosition[pos].position;
		Ap = AppearTime;
		Drills[index].gameObject.SetActive(true);
	}
}
