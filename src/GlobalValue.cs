using UnityEngine;

/// <summary>
/// Run-wide values kept between scenes: the version (0 is this one), the control type, the
/// tutorial and record flags, the siege count, and when play started (PlayerDown sets it).
/// </summary>
public static class GlobalValue
{
	public static int ControllType;
	public static float StartTime;
	static int GameVer;
	static bool IsTutorialed;
	static bool NewRecord;
	static int SeigeCount;
	static bool IsSeige;

	public static int GetGameVer()
	{
		return GameVer;
	}

	public static bool GetIsTutorialed()
	{
		return IsTutorialed;
	}

	/// <summary>
	/// The seconds of game time since play started.
	/// </summary>
	public static int GetTime()
	{
		return (int)(Time.time - StartTime);
	}

	public static void SetGameMode(int mode)
	{
		CommonConst.GameMode = mode;
	}

	public static void SetNewRecord(bool record)
	{
		NewRecord = record;
	}

	public static void SetSeigeCount(int count, bool seige)
	{
		SeigeCount = count;
		IsSeige = seige;
	}
}
