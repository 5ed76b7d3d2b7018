// Stand-in for the Game Center achievement and leaderboard service. It logs what the game sends,
// and answers nothing more.
using UnityEngine;

public static class GameCenter
{
	static string pendingBoard;
	static object pendingValue;

	public static void UnlockAchievement(string id)
	{
		Debug.Log("GameCenter: achievement " + id);
	}

	public static void SetLeaderboardValueToSubmit(string board, object value)
	{
		pendingBoard = board;
		pendingValue = value;
	}

	public static void SendHighscoreFromString()
	{
		if (pendingBoard != null) Debug.Log("GameCenter: score " + pendingValue + " sent to " + pendingBoard);
	}
}
