using UnityEngine;

/// <summary>
/// Aiming helpers of the TP framework. An object's front is its local +X.
/// </summary>
public static class TP
{
	/// <summary>
	/// The unit direction from one point to another.
	/// </summary>
	public static Vector3 GetNormalRad(Vector3 from, Vector3 to)
	{
		return (to - from).normalized;
	}

	/// <summary>
	/// Turns quat about Y toward the target direction by at most AngleLimit degrees.
	/// </summary>
	public static void inAimQuat(Vector3 dir, Vector3 toTgt, float AngleLimit, ref Quaternion quat)
	{
		inAimQuat(dir, toTgt, AngleLimit, 0f, ref quat);
	}

	/// <summary>
	/// As above, but leaves quat alone while the target is within AngleDelta degrees of dir.
	/// </summary>
	public static void inAimQuat(Vector3 dir, Vector3 toTgt, float AngleLimit, float AngleDelta, ref Quaternion quat)
	{
		dir.y = 0;
		toTgt.y = 0;
		float angle = Mathf.Atan2(Vector3.Cross(dir, toTgt).y, Vector3.Dot(dir, toTgt)) * Mathf.Rad2Deg;
		if (Mathf.Abs(angle) > AngleDelta) quat = Quaternion.AngleAxis(Mathf.Clamp(angle, -AngleLimit, AngleLimit), Vector3.up) * quat;
	}

	/// <summary>
	/// Turns quat so its front points from pos toward Tgt, by at most AngleLimit degrees.
	/// </summary>
	public static void inAimQuat3DTo(Vector3 pos, Vector3 Tgt, float AngleLimit, ref Quaternion quat)
	{
		Quaternion aim = Quaternion.FromToRotation(quat * Vector3.right, Tgt - pos) * quat;
		float angle = Quaternion.Angle(quat, aim);
		quat = Quaternion.Slerp(quat, aim, angle <= AngleLimit ? 1f : AngleLimit / angle);
	}
}
