// Stand-in for the Game Center achievement and leaderboard service. It keeps and logs what the
// game sends, and answers nothing more.
using System.Collections.Generic;
using UnityEngine;

public static class GameCenter
{
	public static readonly List<string> Achievements = new List<string>();
	public static readonly Dictionary<string, object> Leaderboards = new Dictionary<string, object>();
	static string pendingBoard;

	public static void UnlockAchievement(string id)
	{
		Achievements.Add(id);
		Debug.Log("GameCenter: achievement " + id);
	}

	public static void SetLeaderboardValueToSubmit(string board, object value)
	{
		pendingBoard = board;
		Leaderboards[board] = value;
	}

	public static void SendHighscoreFromString()
	{
		if (pendingBoard != null) Debug.Log("GameCenter: score " + Leaderboards[pendingBoard] + " sent to " + pendingBoard);
	}
}
