using UnityEngine;

/// <summary>
/// Game-wide state: the mode chosen in the menu, the drill phase, the camera, and the tutorial
/// stage's lives, notices and flags. The stage textures load from Resources when asked for.
/// </summary>
public static class GameControl {
	public static int CurrentGameMode;
	public static string CurrentGameState = "";
	public static Vector3 CameraPos { get { return Camera.main.transform.position; } }

	public static int CallNextMission = -1;
	public static int CaptainLife = 5;
	public static int TimeScore;
	public static int CrystalGetCount;
	public static bool IsOnPlayer;
	public static bool IsOnPlayerStop;
	public static bool IsEndStage;
	public static bool ExCrystalCreateOnce;
	public static bool StoneCreateOnce;
	public static bool playBGM = true;
	public static Texture MissionTag;
	public static int noticeNo;
	public static int noticecount;

	public static Texture CountDown3Huge { get { return Tex("CountDown3Huge"); } }
	public static Texture CountDown2Huge { get { return Tex("CountDown2Huge"); } }
	// One notice per mission, notice1 to notice4, after notice0.
	public static Texture[] noticelist { get { return new Texture[] { Tex("notice0"), Tex("notice1"), Tex("notice2"), Tex("notice3"), Tex("notice4") }; } }

	static Texture Tex(string name) {
		return Resources.Load("Textures/" + name) as Texture;
	}
}
