using UnityEngine;

/// <summary>
/// The upgrades got with stars, and the vehicle chosen (NowSatLit[0]: 1 tank, 2 speed motor).
/// </summary>
public static class StarGetControl
{
	public static bool Check = false;	// 스피드모터 폭
	public static bool HP = false;		// 탱크 내구도
	public static bool Hull = false;	// 스피드모터 차체
	public static int[] NowSatLit = new int[1];
}
