using UnityEngine;

/// <summary>
/// The captain's state. A hurt makes him immune for HurtTime seconds.
/// </summary>
public static class CaptainScript
{
	public enum CaptainState
	{
		Normal,
		Skill
	}

	public static CaptainState MyState = CaptainState.Normal;

	public const float HurtTime = 2.5f;

	public static float LastHurt = -HurtTime;

	public static bool HurtImune
	{
		get { return Time.time - LastHurt < HurtTime; }
	}
}
