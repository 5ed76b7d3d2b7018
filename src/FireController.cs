using UnityEngine;
using System.Collections;

/// <summary>
/// The tutorial's fire. MissionManager sets StartFire and starts FireWindow on every frame the
/// right pad is held; each window fires one volley through BulletManager while firing is active,
/// at most one per FireInterval seconds.
/// </summary>
public static class FireController {
	public static bool StartFire;
	public static float FireInterval = 0.25f;
	static float NextFireTime;

	public static IEnumerator FireWindow() {
		if (StartFire && StaticValue.IsFireActive && Time.time >= NextFireTime) {
			NextFireTime = Time.time + FireInterval;
			BulletManager.FireLandmine();
		}
		StartFire = false;
		yield break;
	}
}
