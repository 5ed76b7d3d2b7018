using UnityEngine;

/// <summary>
/// The three item slots and the wheel slot: the item in the slot (Index, -1 for none) and its
/// level, kept in PlayerPrefs as Item1..3 / T.Item1..3 and SpdMtr / Planet.
/// </summary>
public class StatusData
{
	public int Index;

	public int Level;

	public static StatusData[] Items = {
		Load("T.Item1", "Item1"), Load("T.Item2", "Item2"), Load("T.Item3", "Item3")
	};

	public static StatusData[] Wheels = { Load("Planet", "SpdMtr") };

	static StatusData Load(string indexKey, string levelKey)
	{
		StatusData slot = new StatusData();
		slot.Index = PlayerPrefs.GetInt(indexKey, -1);
		slot.Level = PlayerPrefs.GetInt(levelKey, 0);
		return slot;
	}

	public static void Save()
	{
		for (int i = 0; i < Items.Length; i++)
		{
			PlayerPrefs.SetInt("T.Item" + (i + 1), Items[i].Index);
			PlayerPrefs.SetInt("Item" + (i + 1), Items[i].Level);
		}
		PlayerPrefs.SetInt("Planet", Wheels[0].Index);
		PlayerPrefs.SetInt("SpdMtr", Wheels[0].Level);
	}
}
