using UnityEngine;

/// <summary>
/// PlayerPrefs in groups: a key is kept as "group_key".
/// </summary>
public static class TPPlayerPrefs
{
	public static int GetInt(string key, string group)
	{
		return PlayerPrefs.GetInt(group + "_" + key);
	}

	public static void SetInt(string key, string group, int value)
	{
		PlayerPrefs.SetInt(group + "_" + key, value);
	}

	/// <summary>
	/// 1 when the kept value is set (nonzero), else 0.
	/// </summary>
	public static int GetBool(string key, string group)
	{
		return GetInt(key, group) != 0 ? 1 : 0;
	}
}
