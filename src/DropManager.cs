using System;
using UnityEngine;

public class DropManager : MonoBehaviour
{
	public static Transform[] LightnCarrierTrans;

	public static MeshRenderer[] LightnCarrierRenderer;

	public static int LightnCarrierIndex;

	public static GUITexture[] LightnCarrierRadar;

	public static LightnCarrier[] LightnCarrierScript;

	public static GameObject[] LightnCarrierGobj = null;

	/// <summary>
	/// One flag per drop slot, read by the drop logic to track which slots are in use.
	/// </summary>
	public static bool[] SupplyBool;

	public static bool[] BHBBool;

	public static bool[] SBBool;

	public static GameObject[] RocketLauncherGobj;

	public static Transform[] RocketLauncherTrans;

	public static RocketLauncherDrop[] RocketLauncherScp;

	private static bool RLIsDrop;

	public static GameObject[] BlackholeBombGobj;

	public static Transform[] BlackholeBombTrans;

	public static BlackholeBombDrop[] BlackholeBombScript;

	public static GameObject[] StormBombGobj;

	public static Transform[] StormBombTrans;

	public static StormBombDrop[] StormBombScript;

	public static GameObject[] HeartGobj;

	public static Transform[] HeartTrans;

	public static ItemSupplyDrop[] HeartScript;

	private static bool IsDrop;

	/// <summary>
	/// The chance in percent of the fixed-chance lightning carrier roll.
	/// </summary>
	public static float LightnDropChance = 10f;

	/// <summary>
	/// Builds the drop pools as BulletManager does: each drop is instantiated from its prefab,
	/// parented here, cached, given its radar slot (BoolIndex) and left inactive until dropped.
	/// </summary>
	private void Start()
	{
		HeartGobj = Pool("Items/SupplyDrop", 3, out HeartTrans, out HeartScript);
		BlackholeBombGobj = Pool("Items/BlackholeBombDrop", 3, out BlackholeBombTrans, out BlackholeBombScript);
		StormBombGobj = Pool("Items/StormBombDrop", 3, out StormBombTrans, out StormBombScript);
		RocketLauncherGobj = Pool("Items/RocketLauncherDrop", 2, out RocketLauncherTrans, out RocketLauncherScp);
		LightnCarrierGobj = Pool("Items/LightnCarrier", 2, out LightnCarrierTrans, out LightnCarrierScript);
		for (int i = 0; i < 3; i++)
		{
			HeartScript[i].BoolIndex = i;
			BlackholeBombScript[i].BoolIndex = 3 + i;
			StormBombScript[i].BoolIndex = 6 + i;
		}
		for (int i = 0; i < 2; i++)
		{
			RocketLauncherScp[i].BoolIndex = 9 + i;
			LightnCarrierScript[i].BoolIndex = 11 + i;
		}
	}

	private GameObject[] Pool<T>(string path, int count, out Transform[] trans, out T[] scripts) where T : Component
	{
		GameObject prefab = (GameObject)Resources.Load(path);
		// A drop must not wake up (and start its life timers) before it is dropped.
		prefab.SetActive(false);
		GameObject[] pool = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			pool[i] = (GameObject)Instantiate(prefab);
			pool[i].transform.parent = transform;
		}
		trans = Array.ConvertAll(pool, g => g.transform);
		scripts = Array.ConvertAll(pool, g => g.GetComponent<T>());
		return pool;
	}

	/// <summary>
	/// Puts the first drop of the pool that is not out on the ground under the position and lets
	/// it out; when all are out, nothing is dropped.
	/// </summary>
	public static void Drop(Transform[] pool, Vector3 position)
	{
		foreach (Transform drop in pool)
		{
			if (drop.gameObject.activeSelf) continue;
			drop.position = new Vector3(position.x, 0f, position.z);
			drop.gameObject.SetActive(true);
			return;
		}
	}

	public static void DropRocketLauncher(Vector3 DropPos, float DropChance)
	{
		// The roll is a percentage from 0 to 100, matching DropChance given in percent; a chance
		// of 25 means rolls under 25.
		float roll = UnityEngine.Random.Range(0f, 100f);
		RLIsDrop = roll < DropChance;
		if (RLIsDrop) Drop(RocketLauncherTrans, DropPos);
	}

	public static void RollForDropLightn(Vector3 DropPos, float DropChance)
	{
		float roll = UnityEngine.Random.Range(0f, 100f);
		IsDrop = roll < DropChance;
		if (IsDrop) DropLightn(DropPos);
	}

	/// <summary>
	/// Overload without DropChance, for callers that use a fixed chance.
	/// </summary>
	public static void RollForDropLightn(Vector3 DropPos)
	{
		float roll = UnityEngine.Random.Range(0f, 100f);
		IsDrop = roll < LightnDropChance;
		if (IsDrop) DropLightn(DropPos);
	}

	/// <summary>
	/// The chance in percent that a killed monster leaves a supply or a bomb.
	/// </summary>
	public static float ItemDropChance = 15f;

	/// <summary>
	/// One roll for a killed monster's supply, black-hole bomb or storm bomb, a third of the
	/// chance each.
	/// </summary>
	public static void RollForDropItem(Vector3 DropPos)
	{
		float roll = UnityEngine.Random.Range(0f, 100f) * 3f / ItemDropChance;
		if (roll < 3f) Drop(roll < 1f ? HeartTrans : roll < 2f ? BlackholeBombTrans : StormBombTrans, DropPos);
	}

	/// <summary>
	/// The carriers take turns, landing under the drop place; a carrier still out is sent again.
	/// It counts as on its way until it arrives.
	/// </summary>
	private static void DropLightn(Vector3 DropPos)
	{
		GameObject carrier = LightnCarrierGobj[LightnCarrierIndex];
		LightnCarrierIndex = (LightnCarrierIndex + 1) % LightnCarrierGobj.Length;
		SectionSpawn.LightSupplySpawnCount++;
		LightnCarrier.RadarCount++;
		carrier.transform.position = new Vector3(DropPos.x, 0f, DropPos.z);
		carrier.SetActive(false);
		carrier.SetActive(true);
	}

	/// <summary>
	/// Writes the held counts of heart, black-hole bomb, storm bomb and supply items through
	/// TPSetting, so the player keeps them between sessions.
	/// </summary>
	public static void SaveOnExit()
	{
		TPSetting.SetHeartItem();
		TPSetting.SetBHBomb();
		TPSetting.SetSBomb();
		TPSetting.SetSupplyItem();
	}

	private void OnApplicationQuit()
	{
		SaveOnExit();
	}
}
