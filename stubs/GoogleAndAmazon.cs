// Stand-in for the Google Play / Amazon achievement service. It keeps and logs what the game
// sends, and answers nothing more.
using System.Collections.Generic;
using UnityEngine;

public static class GoogleAndAmazon
{
	public static readonly List<string> Achievements = new List<string>();

	public static void UpdateAchievement(string id, float percent)
	{
		Achievements.Add(id);
		Debug.Log("GoogleAndAmazon: achievement " + id + " at " + percent + "%");
	}

	public static void UpdateAchievement(int id)
	{
		Achievements.Add(id.ToString());
		Debug.Log("GoogleAndAmazon: achievement " + id);
	}
}
