using UnityEngine;

/// <summary>
/// The battle options the tank, the speed motor and their buttons read.
/// </summary>
public static class BattleOptionManager
{
	// 여덟 버튼 칸: 0 탱크, 1 스피드모터, 2 위성 ... 1이면 막힌(X) 칸
	public static int[] ButtonState = new int[8];
	// 0 좌현, 1 우현: 돌진 버튼의 자리
	public static int IsLeft = 0;
	public static bool IsTutorial = false;
	// "Normal", "Hard" 또는 "Special"
	public static string Mode = "Normal";
	// 고른 탈것: 0 탱크, 1 스피드모터
	public static int PersonalNum = 0;
	public static int TankDurability = 5;
}
