using UnityEngine;

/// <summary>
/// The seven achievements; Succeed is 1 once earned. They are kept in PlayerPrefs as Achieve0..6.
/// </summary>
public class Achievement
{
	public int Succeed;

	public static Achievement[] AchieveList = Load();

	static Achievement[] Load()
	{
		Achievement[] list = new Achievement[7];
		for (int i = 0; i < list.Length; i++)
		{
			list[i] = new Achievement();
			list[i].Succeed = PlayerPrefs.GetInt("Achieve" + i, 0);
		}
		return list;
	}

	public static void Save()
	{
		for (int i = 0; i < AchieveList.Length; i++)
		{
			PlayerPrefs.SetInt("Achieve" + i, AchieveList[i].Succeed);
		}
		PlayerPrefs.Save();
	}
}
