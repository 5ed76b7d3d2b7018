using UnityEngine;

/// <summary>
/// Game-wide state. The options start as saved by the menu (1 shows a pad or radar, 0 hides it).
/// The left pad's touch state is set by UI_Captain: absolutePosX/Y the finger in screen pixels,
/// DragType 0 finger down, 1 dragging, 2 released; IsYourSelectCar is the body the pad drives
/// (1 captain, 2 tank, 3 speed motor). The Exponential arrays are the shot slots: [slot, 0]
/// captain, [slot, 1] bumper.
/// </summary>
public static class GameControlCenter
{
	public enum enumTouch { JOYSTICK, HOMING }

	public static int ShowPad = PlayerPrefs.GetInt("Option_ShowPad", 1);
	public static int RadarOff = PlayerPrefs.GetInt("Option_MonRadar", 1);
	public static int ItemRadarOff = PlayerPrefs.GetInt("Option_ItemRadar", 1);
	public static int ExpertInGameUI = PlayerPrefs.GetInt("Option_ExpertUI", 0);
	public static bool IsShowPad = true;

	public static float absolutePosX;
	public static float absolutePosY;
	public static int DragType = 2;
	public static enumTouch MyTouchType = enumTouch.JOYSTICK;
	public static int IsYourSelectCar = 1;

	public static int ExponentialNumber = 100;
	public static int[,] ExponentialCoolDownTime = new int[ExponentialNumber, 13];
	public static bool[,] Exponentialbool = new bool[ExponentialNumber, 13];
	public static int[,] ExponentialEnergyModel = new int[ExponentialNumber, 13];
	public static bool[,] ExponentialKillMe = new bool[ExponentialNumber, 13];
	public static int LBSpawnEnegyDelay;

	public static int SCORE;
	public static int MaxScore;
	public static bool IsPressMenu;
	public static int WaveNumber;
}
