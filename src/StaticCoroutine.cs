using UnityEngine;
using System.Collections;

/// <summary>
/// Runs coroutines for static code on an object of its own, made when first needed. Each slot
/// runs one routine; a new one on a busy slot replaces it.
/// </summary>
public class StaticCoroutine : MonoBehaviour
{
	static StaticCoroutine runner;
	static Coroutine[] slots = new Coroutine[8];

	public static void DoCoroutine2(IEnumerator routine, int slot)
	{
		if (runner == null) runner = new GameObject("StaticCoroutine").AddComponent<StaticCoroutine>();
		if (slots[slot] != null) runner.StopCoroutine(slots[slot]);
		slots[slot] = runner.StartCoroutine(routine);
	}
}
