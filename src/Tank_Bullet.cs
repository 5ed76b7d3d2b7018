using UnityEngine;

/// <summary>
/// The tank's shots. LockPassingTime -1 lets the next hit pass at once.
/// </summary>
public static class Tank_Bullet
{
	public static float LockPassingTime = 0;

	/// <summary>
	/// The tank's parts show solid (true) or see-through (false, while immortal).
	/// </summary>
	public static void SetOrnamentsAndTentacleAlpha(bool solid)
	{
		foreach (Renderer r in TankLife.MyTransform.GetComponentsInChildren<Renderer>())
		{
			Color c = r.material.color;
			c.a = solid ? 1f : 0.3f;
			r.material.color = c;
		}
	}
}
