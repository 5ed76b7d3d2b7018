using UnityEngine;
using System.Collections;

/// <summary>
/// The grow effects: an object appears by growing from nothing to its own size, speed percent of
/// it per second of game time, coming in from center (an offset from its place).
/// </summary>
public static class Lv1
{
	/// <summary>
	/// Grows all three axes.
	/// </summary>
	public static IEnumerator GrowRect(Vector3 center, float speed, Transform target)
	{
		Vector3 scale = target.localScale;
		Vector3 place = target.localPosition;
		for (float f = 0; f < 1; f += speed / 100f * Time.deltaTime)
		{
			target.localScale = scale * f;
			target.localPosition = place + center * (1 - f);
			yield return null;
		}
		target.localScale = scale;
		target.localPosition = place;
	}

	/// <summary>
	/// Grows flat, x and z only, after delay seconds.
	/// </summary>
	public static IEnumerator GrowCircle2(Vector3 center, float speed, Transform target, int delay)
	{
		yield return new WaitForSeconds(delay);
		float height = target.localScale.y;
		IEnumerator grow = GrowRect(center, speed, target);
		while (grow.MoveNext())
		{
			target.localScale = new Vector3(target.localScale.x, height, target.localScale.z);
			yield return grow.Current;
		}
	}
}
