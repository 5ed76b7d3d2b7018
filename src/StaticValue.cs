using UnityEngine;

/// <summary>
/// Play state of the tutorial stages: which stage plays, its timer, the once-only spawn flags and
/// whether the captain may fire.
/// </summary>
public static class StaticValue {
	public static bool IsGamePlaying = true;
	public static bool IsFireActive = true;
	public static int PlayMode;
	public static int MissionIndex;
	public static float PlayTimer;
	public static int CheckSlideTime;
	public static bool IsSlideSuccess;
	public static Transform[] LandBombTrans = new Transform[0];
	public static bool IsPlayingMission1, IsPlayingMission2, IsPlayingMission3;
	public static bool IsPlayingMission4, IsPlayingMission5, IsPlayingMission6;
	public static bool Mission2Mon_CreateOncebool, Mission3Mon_CreateOncebool, Mission4Mon_CreateOncebool;
	public static bool Mission5Mon_CreateOncebool, Mission6Mon_CreateOncebool;
}
