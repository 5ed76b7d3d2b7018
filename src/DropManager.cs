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

	private void Start()
	{
	}

	public static void DropRocketLauncher(Vector3 DropPos, float DropChance)
	{
		// The roll is a percentage from 0 to 100, matching DropChance given in percent; a chance
		// of 25 means rolls under 25.
		float num = UnityEngine.Random.Range(0f, 100f);
	}

	public static void RollForDropLightn(Vector3 DropPos, float DropChance)
	{
		float num = UnityEngine.Random.Range(0f, 100f);
	}

	/// <summary>
	/// Overload without DropChance, for callers that use a fixed chance.
	/// </summary>
	public static void RollForDropLightn(Vector3 DropPos)
	{
		float num = UnityEngine.Random.Range(0f, 100f);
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
}
