// Stand-in for the Google Play / Amazon achievement service. It logs what the game sends, and
// answers nothing more.
using UnityEngine;

public static class GoogleAndAmazon
{
	public static void UpdateAchievement(string id, float percent)
	{
		Debug.Log("GoogleAndAmazon: achievement " + id + " at " + percent + "%");
	}

	public static void UpdateAchievement(int id)
	{
		Debug.Log("GoogleAndAmazon: achievement " + id);
	}
}
